/*
 * Holds an opaque native pointer and hands it out as a HandleRef for interop calls.
 */
namespace OgreDotNet {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_PatchSurface__VisibleSide {
  private HandleRef swigCPtr;

  public static HandleRef getCPtr(SWIGTYPE_p_PatchSurface__VisibleSide obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

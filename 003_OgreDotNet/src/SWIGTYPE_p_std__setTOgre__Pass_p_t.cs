/*
 * Holds an opaque handle to native memory, passed on through getCPtr.
 */
namespace OgreDotNet {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__setTOgre__Pass_p_t {
  private HandleRef swigCPtr;

  /// <summary>
  /// A null wrapper maps to IntPtr.Zero instead of throwing.
  /// </summary>
  public static HandleRef getCPtr(SWIGTYPE_p_std__setTOgre__Pass_p_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

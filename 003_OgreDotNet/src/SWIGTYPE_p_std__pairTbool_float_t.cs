/*
 * Holds an opaque native pointer; getCPtr maps a null wrapper to a zero HandleRef.
 */
namespace OgreDotNet {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__pairTbool_float_t {
  private HandleRef swigCPtr;

  public static HandleRef getCPtr(SWIGTYPE_p_std__pairTbool_float_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

/*
 * Keeps a native pointer opaque to managed code and exposes it only through getCPtr.
 */
namespace OgreDotNet {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__setTstd__string_t {
  private HandleRef swigCPtr;

  public static HandleRef getCPtr(SWIGTYPE_p_std__setTstd__string_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

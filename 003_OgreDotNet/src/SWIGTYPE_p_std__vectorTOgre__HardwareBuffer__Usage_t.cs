/*
 * Carries an opaque native pointer for interop calls.
 */
namespace OgreDotNet {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__vectorTOgre__HardwareBuffer__Usage_t {
  private HandleRef swigCPtr;

  public static HandleRef getCPtr(SWIGTYPE_p_std__vectorTOgre__HardwareBuffer__Usage_t obj) {
    // A null argument gets a HandleRef with no wrapper object and IntPtr.Zero.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

/*
 * Wraps an opaque native pointer; getCPtr turns it into a HandleRef, giving IntPtr.Zero for a null
 * wrapper.
 */
namespace OgreDotNet {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__mapTunsigned_short_Ogre__HardwareVertexBufferSharedPtr_t {
  private HandleRef swigCPtr;

  public static HandleRef getCPtr(SWIGTYPE_p_std__mapTunsigned_short_Ogre__HardwareVertexBufferSharedPtr_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

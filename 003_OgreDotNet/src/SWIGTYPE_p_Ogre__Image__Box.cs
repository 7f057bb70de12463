/*
 * Opaque holder for a native pointer, tied to this object so the wrapper stays alive across
 * interop calls.
 */
using System;
using System.Runtime.InteropServices;

namespace OgreDotNet {

public class SWIGTYPE_p_Ogre__Image__Box {
  private HandleRef swigCPtr;

  public SWIGTYPE_p_Ogre__Image__Box(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The parameterless form stores a zero pointer with no owning wrapper.
  /// </summary>
  protected SWIGTYPE_p_Ogre__Image__Box() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  public static HandleRef getCPtr(SWIGTYPE_p_Ogre__Image__Box obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

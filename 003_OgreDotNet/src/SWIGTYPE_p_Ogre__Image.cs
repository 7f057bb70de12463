/*
 * Holds an opaque native pointer and hands it back as a HandleRef for interop calls.
 */
using System;
using System.Runtime.InteropServices;

namespace OgreDotNet {

public class SWIGTYPE_p_Ogre__Image {
  private HandleRef swigCPtr;

  public SWIGTYPE_p_Ogre__Image(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Ogre__Image() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  public static HandleRef getCPtr(SWIGTYPE_p_Ogre__Image obj) {
    // A null wrapper yields a zero pointer rather than throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

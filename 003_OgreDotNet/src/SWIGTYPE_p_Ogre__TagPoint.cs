/*
 * Wraps one native pointer in a HandleRef for passing to unmanaged code.
 */
namespace OgreDotNet {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Ogre__TagPoint {
  private HandleRef swigCPtr;

  /// <summary>
  /// Null input maps to a zero pointer.
  /// </summary>
  public static HandleRef getCPtr(SWIGTYPE_p_Ogre__TagPoint obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

/*
 * Holds an opaque native handle that native calls receive through getCPtr.
 */
namespace OgreDotNet {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Ogre__VectorIteratorTstd__vectorTOgre__Technique_p_t_t {
  private HandleRef swigCPtr;

  /// <summary>
  /// Null gives a HandleRef with no owner and IntPtr.Zero.
  /// </summary>
  public static HandleRef getCPtr(SWIGTYPE_p_Ogre__VectorIteratorTstd__vectorTOgre__Technique_p_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

/*
 * Stores a native handle and exposes it for marshalling to native calls.
 */
namespace OgreDotNet {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Ogre__VectorIteratorTstd__vectorTOgre__Pass_p_t_t {
  /// <summary>
  /// HandleRef keeps this wrapper reachable until a platform call using it completes.
  /// </summary>
  private HandleRef swigCPtr;

  public static HandleRef getCPtr(SWIGTYPE_p_Ogre__VectorIteratorTstd__vectorTOgre__Pass_p_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

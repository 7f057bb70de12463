/*
 * Carries an opaque native pointer and hands it out for interop calls.
 */
namespace OgreDotNet {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Ogre__SharedPtrTstd__listTOgre__SharedPtrTOgre__DataStream_t_t_t {
  private HandleRef swigCPtr;

  /// <summary>
  /// A null wrapper yields a HandleRef to IntPtr.Zero rather than throwing.
  /// </summary>
  public static HandleRef getCPtr(SWIGTYPE_p_Ogre__SharedPtrTstd__listTOgre__SharedPtrTOgre__DataStream_t_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

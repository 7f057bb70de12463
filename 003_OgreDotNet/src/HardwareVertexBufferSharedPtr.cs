/*
 * Wraps a native vertex-buffer pointer object and forwards each query to it through
 * OgreBindingsPINVOKE. Dispose and the finalizer delete the native object only when this wrapper
 * owns it. Get returns a non-owning HardwareVertexBuffer wrapper, so disposing that result never
 * deletes the buffer.
 */
namespace OgreDotNet {

using System;
using System.Runtime.InteropServices;

public class HardwareVertexBufferSharedPtr : IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the wrapper is not collected while a
  /// P/Invoke call that uses it is still running.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public HardwareVertexBufferSharedPtr(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(HardwareVertexBufferSharedPtr obj) {
    // A null wrapper maps to a zero handle, so null can be passed through to native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void RemoveOwnership(HardwareVertexBufferSharedPtr obj) {
    if (obj != null) {
      obj.swigCMemOwn = false;
    }
  }

  ~HardwareVertexBufferSharedPtr() {
    Dispose();
  }

  public virtual void Dispose() {
    // Ownership is cleared before the delete and the handle is zeroed afterwards, so a second
    // Dispose, including the finalizer's, finds nothing to free.
    if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
      swigCMemOwn = false;
      OgreBindingsPINVOKE.delete_HardwareVertexBufferSharedPtr(swigCPtr);
    }
    swigCPtr = new HandleRef(null, IntPtr.Zero);
    GC.SuppressFinalize(this);
  }

  public HardwareVertexBufferSharedPtr() : this(OgreBindingsPINVOKE.new_HardwareVertexBufferSharedPtr__SWIG_0(), true) {
  }

  public HardwareVertexBufferSharedPtr(HardwareVertexBuffer buf) : this(OgreBindingsPINVOKE.new_HardwareVertexBufferSharedPtr__SWIG_1(HardwareVertexBuffer.getCPtr(buf)), true) {
  }

  public HardwareVertexBuffer Get() {
    IntPtr cPtr = OgreBindingsPINVOKE.HardwareVertexBufferSharedPtr_Get(swigCPtr);
    HardwareVertexBuffer ret = (cPtr == IntPtr.Zero) ? null : new HardwareVertexBuffer(cPtr, false);
    return ret;
  }

  public bool IsUnique() {
    bool ret = OgreBindingsPINVOKE.HardwareVertexBufferSharedPtr_IsUnique(swigCPtr);
    return ret;
  }

  public uint UseCount() {
    uint ret = OgreBindingsPINVOKE.HardwareVertexBufferSharedPtr_UseCount(swigCPtr);
    return ret;
  }

  public bool IsNull() {
    bool ret = OgreBindingsPINVOKE.HardwareVertexBufferSharedPtr_IsNull(swigCPtr);
    return ret;
  }

  public void SetNull() {
    OgreBindingsPINVOKE.HardwareVertexBufferSharedPtr_SetNull(swigCPtr);
  }

}

}

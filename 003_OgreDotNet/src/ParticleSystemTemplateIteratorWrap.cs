/*
 * Wraps a native iterator whose keys are strings and whose values are particle systems. Callers
 * loop with hasMoreElements together with getNext or the peek methods. Each particle system comes
 * back as a new non-owning wrapper, or null for a zero pointer. Dispose frees the native iterator
 * only when the wrapper was created with ownership.
 */
namespace OgreDotNet {
    
using System;
using System.Runtime.InteropServices;

public class ParticleSystemTemplateIteratorWrap : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Checked by Dispose before deleting; RemoveOwnership clears it so Dispose never deletes the
  /// native iterator.
  /// </summary>
  protected bool swigCMemOwn;

  public ParticleSystemTemplateIteratorWrap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ParticleSystemTemplateIteratorWrap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void RemoveOwnership(ParticleSystemTemplateIteratorWrap obj) {
    if (obj != null)
    {
        obj.swigCMemOwn = false;
    }
  }

  ~ParticleSystemTemplateIteratorWrap() {
    Dispose();
  }

  /// <summary>
  /// The handle is zeroed even when the iterator is not owned, so any later member call passes a
  /// zero handle to native code.
  /// </summary>
  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
      swigCMemOwn = false;
      OgreBindingsPINVOKE.delete_ParticleSystemTemplateIteratorWrap(swigCPtr);
    }
    swigCPtr = new HandleRef(null, IntPtr.Zero);
    GC.SuppressFinalize(this);
  }

  public bool hasMoreElements() {
    bool ret = OgreBindingsPINVOKE.ParticleSystemTemplateIteratorWrap_hasMoreElements(swigCPtr);
    return ret;
  }

  public void moveNext() {
    OgreBindingsPINVOKE.ParticleSystemTemplateIteratorWrap_moveNext(swigCPtr);
  }

  public string peekNextKey() {
    // The key is returned as a managed string rather than as a native handle.
    string ret = OgreBindingsPINVOKE.ParticleSystemTemplateIteratorWrap_peekNextKey(swigCPtr);
    return ret;
  }

  public ParticleSystem peekNextValue() {
    IntPtr cPtr = OgreBindingsPINVOKE.ParticleSystemTemplateIteratorWrap_peekNextValue(swigCPtr);
    // Non-owning: disposing the particle system wrapper leaves the native object in place.
    ParticleSystem ret = (cPtr == IntPtr.Zero) ? null : new ParticleSystem(cPtr, false);
    return ret;
  }

  public ParticleSystem getNext() {
    IntPtr cPtr = OgreBindingsPINVOKE.ParticleSystemTemplateIteratorWrap_getNext(swigCPtr);
    ParticleSystem ret = (cPtr == IntPtr.Zero) ? null : new ParticleSystem(cPtr, false);
    return ret;
  }

}

}

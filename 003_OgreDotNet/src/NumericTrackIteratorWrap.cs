/*
 * Wraps a native iterator over numeric animation tracks keyed by ushort. Callers test
 * hasMoreElements and take tracks with peekNextValue or getNext. Each returned track is a new
 * non-owning wrapper, so disposing it leaves the native track alone. Dispose on the iterator frees
 * the native iterator only when cMemoryOwn was true.
 */
namespace OgreDotNet {
    
using System;
using System.Runtime.InteropServices;

public class NumericTrackIteratorWrap : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native iterator; RemoveOwnership clears it.
  /// </summary>
  protected bool swigCMemOwn;

  public NumericTrackIteratorWrap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(NumericTrackIteratorWrap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void RemoveOwnership(NumericTrackIteratorWrap obj) {
    if (obj != null)
    {
        obj.swigCMemOwn = false;
    }
  }

  ~NumericTrackIteratorWrap() {
    Dispose();
  }

  public virtual void Dispose() {
    // The flag is cleared before the delete and the handle is zeroed after, so a repeated call
    // skips the delete.
    if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
      swigCMemOwn = false;
      OgreBindingsPINVOKE.delete_NumericTrackIteratorWrap(swigCPtr);
    }
    swigCPtr = new HandleRef(null, IntPtr.Zero);
    GC.SuppressFinalize(this);
  }

  public bool hasMoreElements() {
    bool ret = OgreBindingsPINVOKE.NumericTrackIteratorWrap_hasMoreElements(swigCPtr);
    return ret;
  }

  public void moveNext() {
    OgreBindingsPINVOKE.NumericTrackIteratorWrap_moveNext(swigCPtr);
  }

  public ushort peekNextKey() {
    ushort ret = OgreBindingsPINVOKE.NumericTrackIteratorWrap_peekNextKey(swigCPtr);
    return ret;
  }

  public NumericAnimationTrack peekNextValue() {
    IntPtr cPtr = OgreBindingsPINVOKE.NumericTrackIteratorWrap_peekNextValue(swigCPtr);
    // A zero pointer becomes null instead of a wrapper around IntPtr.Zero.
    NumericAnimationTrack ret = (cPtr == IntPtr.Zero) ? null : new NumericAnimationTrack(cPtr, false);
    return ret;
  }

  public NumericAnimationTrack getNext() {
    IntPtr cPtr = OgreBindingsPINVOKE.NumericTrackIteratorWrap_getNext(swigCPtr);
    // Wrapped the same way as peekNextValue; the two methods differ only in the native entry point
    // they call.
    NumericAnimationTrack ret = (cPtr == IntPtr.Zero) ? null : new NumericAnimationTrack(cPtr, false);
    return ret;
  }

}

}

/*
 * Wraps a native numeric key frame, either created for a parent track at a given time or taken
 * from an existing pointer. Value reads and writes are forwarded through OgreBindingsPINVOKE.
 */
namespace OgreDotNet {
    
using System;
using System.Runtime.InteropServices;

public class NumericKeyFrame : KeyFrame {
  private HandleRef swigCPtr;

  public NumericKeyFrame(IntPtr cPtr, bool cMemoryOwn) : base(OgreBindingsPINVOKE.NumericKeyFrameUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(NumericKeyFrame obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void RemoveOwnership(NumericKeyFrame obj) {
    if (obj != null)
    {
        obj.swigCMemOwn = false;
    }
  }

  ~NumericKeyFrame() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
      swigCMemOwn = false;
      OgreBindingsPINVOKE.delete_NumericKeyFrame(swigCPtr);
    }
    swigCPtr = new HandleRef(null, IntPtr.Zero);
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// The new native key frame is owned by this wrapper. The parent track is passed only by handle,
  /// and a null parent sends a zero handle.
  /// </summary>
  public NumericKeyFrame(AnimationTrack parent, float time) : this(OgreBindingsPINVOKE.new_NumericKeyFrame(AnimationTrack.getCPtr(parent), time), true) {
  }

  public virtual SWIGTYPE_p_AnyNumeric getValue() {
    // No zero check is made here, so a wrapper is always returned, and it does not own the native
    // value.
    SWIGTYPE_p_AnyNumeric ret = new SWIGTYPE_p_AnyNumeric(OgreBindingsPINVOKE.NumericKeyFrame_getValue(swigCPtr), false);
    return ret;
  }

  public virtual void setValue(SWIGTYPE_p_AnyNumeric val) {
    OgreBindingsPINVOKE.NumericKeyFrame_setValue(swigCPtr, SWIGTYPE_p_AnyNumeric.getCPtr(val));
    // A failure the native setter recorded during the call is rethrown here as a managed
    // exception.
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

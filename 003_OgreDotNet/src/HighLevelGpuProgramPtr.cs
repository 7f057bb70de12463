/*
 * Holds a native high-level GPU program pointer object and forwards calls to it through
 * OgreBindingsPINVOKE. Every public constructor creates a fresh native object that this wrapper
 * owns, and Dispose or the finalizer deletes it. A wrapper built from a raw IntPtr owns the object
 * only if cMemoryOwn is true.
 */
namespace OgreDotNet {

using System;
using System.Runtime.InteropServices;

public class HighLevelGpuProgramPtr : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public HighLevelGpuProgramPtr(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(HighLevelGpuProgramPtr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// After this call, Dispose only zeroes the handle and never deletes the native object, which
  /// leaves its lifetime to whatever else holds it.
  /// </summary>
  public static void RemoveOwnership(HighLevelGpuProgramPtr obj) {
    if (obj != null) {
      obj.swigCMemOwn = false;
    }
  }

  ~HighLevelGpuProgramPtr() {
    Dispose();
  }

  public virtual void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
      swigCMemOwn = false;
      OgreBindingsPINVOKE.delete_HighLevelGpuProgramPtr(swigCPtr);
    }
    swigCPtr = new HandleRef(null, IntPtr.Zero);
    GC.SuppressFinalize(this);
  }

  public HighLevelGpuProgramPtr() : this(OgreBindingsPINVOKE.new_HighLevelGpuProgramPtr__SWIG_0(), true) {
  }

  public HighLevelGpuProgramPtr(HighLevelGpuProgram rep) : this(OgreBindingsPINVOKE.new_HighLevelGpuProgramPtr__SWIG_1(HighLevelGpuProgram.getCPtr(rep)), true) {
  }

  public HighLevelGpuProgramPtr(HighLevelGpuProgramPtr r) : this(OgreBindingsPINVOKE.new_HighLevelGpuProgramPtr__SWIG_2(HighLevelGpuProgramPtr.getCPtr(r)), true) {
    // The pending-exception check runs after the chained constructor has finished. If it throws,
    // an owning wrapper already exists, and only the finalizer will clean it up.
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public HighLevelGpuProgramPtr(ResourcePtr r) : this(OgreBindingsPINVOKE.new_HighLevelGpuProgramPtr__SWIG_3(ResourcePtr.getCPtr(r)), true) {
    // A null ResourcePtr reaches native code as a zero handle through getCPtr, and any error the
    // native side reports is rethrown here.
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public HighLevelGpuProgram Get() {
    IntPtr cPtr = OgreBindingsPINVOKE.HighLevelGpuProgramPtr_Get(swigCPtr);
    // The returned program wrapper does not own the program, so disposing it never deletes it. A
    // zero pointer becomes null.
    HighLevelGpuProgram ret = (cPtr == IntPtr.Zero) ? null : new HighLevelGpuProgram(cPtr, false);
    return ret;
  }

  public bool IsUnique() {
    bool ret = OgreBindingsPINVOKE.HighLevelGpuProgramPtr_IsUnique(swigCPtr);
    return ret;
  }

  public uint UseCount() {
    uint ret = OgreBindingsPINVOKE.HighLevelGpuProgramPtr_UseCount(swigCPtr);
    return ret;
  }

  public bool IsNull() {
    bool ret = OgreBindingsPINVOKE.HighLevelGpuProgramPtr_IsNull(swigCPtr);
    return ret;
  }

  public void SetNull() {
    OgreBindingsPINVOKE.HighLevelGpuProgramPtr_SetNull(swigCPtr);
  }

}

}

/*
 * Wraps a native pair of two uint values, read and written through the first and second
 * properties. The constructors either create and own a native pair (empty, from two values, or
 * copied from another pair) or wrap an existing pointer with the ownership given.
 */
namespace OgreDotNet {
    
using System;
using System.Runtime.InteropServices;

public class PairUintUint : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native pair; RemoveOwnership clears it.
  /// </summary>
  protected bool swigCMemOwn;

  public PairUintUint(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(PairUintUint obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void RemoveOwnership(PairUintUint obj) {
    if (obj != null)
    {
        obj.swigCMemOwn = false;
    }
  }

  ~PairUintUint() {
    Dispose();
  }

  public virtual void Dispose() {
    // Only an owned pair with a nonzero handle is deleted. Zeroing the handle afterwards makes a
    // repeated call skip the delete.
    if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
      swigCMemOwn = false;
      OgreBindingsPINVOKE.delete_PairUintUint(swigCPtr);
    }
    swigCPtr = new HandleRef(null, IntPtr.Zero);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Each get or set is a native call on the pair itself; no managed copy of the value is kept.
  /// </summary>
  public uint first {
    set {
      OgreBindingsPINVOKE.PairUintUint_first_set(swigCPtr, value);
    } 
    get {
      uint ret = OgreBindingsPINVOKE.PairUintUint_first_get(swigCPtr);
      return ret;
    } 
  }

  public uint second {
    set {
      OgreBindingsPINVOKE.PairUintUint_second_set(swigCPtr, value);
    } 
    get {
      uint ret = OgreBindingsPINVOKE.PairUintUint_second_get(swigCPtr);
      return ret;
    } 
  }

  public PairUintUint() : this(OgreBindingsPINVOKE.new_PairUintUint__SWIG_0(), true) {
  }

  public PairUintUint(uint t, uint u) : this(OgreBindingsPINVOKE.new_PairUintUint__SWIG_1(t, u), true) {
  }

  /// <summary>
  /// The copy is a new owned native pair, and a null p sends a zero handle. Any exception the
  /// native copy left pending is thrown from this constructor after the owning wrapper is already
  /// set up.
  /// </summary>
  public PairUintUint(PairUintUint p) : this(OgreBindingsPINVOKE.new_PairUintUint__SWIG_2(PairUintUint.getCPtr(p)), true) {
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

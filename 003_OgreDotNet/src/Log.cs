/*
 * Wraps a native log object. The three constructors create one and own it, with optional debug and
 * file-output flags, and LogMessage sends text and an optional level to it. When the native side
 * records an exception during one of these calls, it is rethrown in managed code right after the
 * call returns.
 */
namespace OgreDotNet {

using System;
using System.Runtime.InteropServices;

public class Log : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public Log(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Log obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void RemoveOwnership(Log obj) {
    if (obj != null) {
      obj.swigCMemOwn = false;
    }
  }

  ~Log() {
    Dispose();
  }

  /// <summary>
  /// After the first call, repeated calls do nothing, because ownership is cleared before the
  /// delete and the handle is zeroed.
  /// </summary>
  public virtual void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
      swigCMemOwn = false;
      OgreBindingsPINVOKE.delete_Log(swigCPtr);
    }
    swigCPtr = new HandleRef(null, IntPtr.Zero);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The chained constructor stores the owning wrapper first. If the pending-exception check then
  /// throws, that wrapper is left for the finalizer to delete.
  /// </summary>
  public Log(string name, bool debugOutput, bool suppressFileOutput) : this(OgreBindingsPINVOKE.new_Log__SWIG_0(name, debugOutput, suppressFileOutput), true) {
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public Log(string name, bool debugOutput) : this(OgreBindingsPINVOKE.new_Log__SWIG_1(name, debugOutput), true) {
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each shorter constructor calls its own native entry point instead of passing default flag
  /// values from here.
  /// </summary>
  public Log(string name) : this(OgreBindingsPINVOKE.new_Log__SWIG_2(name), true) {
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void LogMessage(string message, LogMessageLevel lml, bool maskDebug) {
    // The level enum crosses to native code as its underlying int value.
    OgreBindingsPINVOKE.Log_LogMessage__SWIG_0(swigCPtr, message, (int)lml, maskDebug);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void LogMessage(string message, LogMessageLevel lml) {
    OgreBindingsPINVOKE.Log_LogMessage__SWIG_1(swigCPtr, message, (int)lml);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void LogMessage(string message) {
    OgreBindingsPINVOKE.Log_LogMessage__SWIG_2(swigCPtr, message);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setLogDetail(OgreLoggingLevel ll) {
    // Unlike LogMessage, this call does not check for a pending native exception afterwards.
    OgreBindingsPINVOKE.Log_setLogDetail(swigCPtr, (int)ll);
  }

}

}

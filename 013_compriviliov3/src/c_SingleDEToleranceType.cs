/*
 * Wraps a native tolerance object behind a HandleRef and forwards each public operation to a
 * CxFModulePINVOKE entry point. The wrapper holds the raw pointer plus an ownership flag, and
 * Dispose frees the native object only when it owns it, and at most once. LRatio is an optional
 * value, with separate calls to read it, set it, test whether it is present and clear it. The copy
 * constructor, clone and swap work on whole native objects, and reset and is_occurs_ok apply to
 * the object as a whole.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class c_SingleDEToleranceType : IDisposable {
  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; the HandleRef keeps this wrapper
  /// reachable while a native call is using the pointer.
  /// </summary>
  internal c_SingleDEToleranceType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_SingleDEToleranceType obj) {
    // A null wrapper becomes a zero pointer, so null arguments reach the native side instead of
    // failing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected bool swigCMemOwn;
  private HandleRef swigCPtr;

  /// <summary>
  /// The finalizer is only a fallback; calling Dispose explicitly frees native memory sooner.
  /// </summary>
  ~c_SingleDEToleranceType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the object was already disposed, so repeated Dispose calls do nothing.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete call, so the native object can't be freed twice.
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_c_SingleDEToleranceType(swigCPtr);
        }
        // The handle is zeroed even when not owned, so later calls pass a null pointer rather than
        // a borrowed one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public c_SingleDEToleranceType() : this(CxFModulePINVOKE.new_c_SingleDEToleranceType__SWIG_0(), true) {
  }

  public c_SingleDEToleranceType(c_SingleDEToleranceType ar_rhs) : this(CxFModulePINVOKE.new_c_SingleDEToleranceType__SWIG_1(c_SingleDEToleranceType.getCPtr(ar_rhs)), true) {
    // Native errors are queued as pending exceptions and rethrown here, after the native copy call
    // returns.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper owns its pointer, so disposing it frees the clone's native
  /// memory.
  /// </summary>
  public virtual c_SingleDEToleranceType clone() {
    IntPtr cPtr = CxFModulePINVOKE.c_SingleDEToleranceType_clone(swigCPtr);
    // A zero pointer from the native clone yields null instead of a wrapper around nothing.
    c_SingleDEToleranceType ret = (cPtr == IntPtr.Zero) ? null : new c_SingleDEToleranceType(cPtr, true);
    return ret;
  }

  public void swap(c_SingleDEToleranceType ar_rhs) {
    CxFModulePINVOKE.c_SingleDEToleranceType_swap(swigCPtr, c_SingleDEToleranceType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public double get_LRatio() {
    double ret = CxFModulePINVOKE.c_SingleDEToleranceType_get_LRatio(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Failures come back as an elmx_error value rather than an exception, so callers must check the
  /// result.
  /// </summary>
  public elmx_error set_LRatio(double ar_val) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.c_SingleDEToleranceType_set_LRatio(swigCPtr, ar_val);
    return ret;
  }

  public bool isset_LRatio() {
    bool ret = CxFModulePINVOKE.c_SingleDEToleranceType_isset_LRatio(swigCPtr);
    return ret;
  }

  public void unset_LRatio() {
    CxFModulePINVOKE.c_SingleDEToleranceType_unset_LRatio(swigCPtr);
  }

  public double get_SingleDEToleranceType() {
    double ret = CxFModulePINVOKE.c_SingleDEToleranceType_get_SingleDEToleranceType(swigCPtr);
    return ret;
  }

  public elmx_error set_SingleDEToleranceType(double ar_val) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.c_SingleDEToleranceType_set_SingleDEToleranceType(swigCPtr, ar_val);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.c_SingleDEToleranceType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.c_SingleDEToleranceType_reset(swigCPtr);
  }

}

}

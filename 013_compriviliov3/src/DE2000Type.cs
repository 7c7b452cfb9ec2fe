/*
 * Wraps a native object behind a handle and exposes its two double values, an occurrence check and
 * a reset, each forwarded through CxFModulePINVOKE. The ownership flag set at construction decides
 * whether Dispose deletes the native object, and the finalizer routes through Dispose, so an owned
 * object is freed once whichever runs first. Copying, cloning and swapping all act on native
 * state.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class DE2000Type : IDisposable {
  /// <summary>
  /// True only for wrappers that must delete their native object. Dispose clears it before
  /// deleting, so a second Dispose or the finalizer cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// HandleRef keeps this wrapper reachable during each native call, so the finalizer cannot free
  /// the object mid-call.
  /// </summary>
  private HandleRef swigCPtr;

  internal DE2000Type(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DE2000Type obj) {
    // A null wrapper becomes a zero handle, so the native side receives a null pointer rather than
    // a NullReferenceException being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DE2000Type() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Zeroing the handle below makes later Dispose calls skip this block, so Dispose is safe to
      // repeat.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_DE2000Type(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public DE2000Type() : this(CxFModulePINVOKE.new_DE2000Type__SWIG_0(), true) {
  }

  public DE2000Type(DE2000Type ar_rhs) : this(CxFModulePINVOKE.new_DE2000Type__SWIG_1(DE2000Type.getCPtr(ar_rhs)), true) {
    // Any exception recorded by the native copy is rethrown here, after the new handle has already
    // been wrapped with ownership.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The clone is wrapped with ownership. Disposing it deletes the native copy, and a zero
  /// pointer yields null.
  /// </summary>
  public virtual DE2000Type clone() {
    IntPtr cPtr = CxFModulePINVOKE.DE2000Type_clone(swigCPtr);
    DE2000Type ret = (cPtr == IntPtr.Zero) ? null : new DE2000Type(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Exchanges native contents only; each wrapper keeps its own handle and ownership flag.
  /// </summary>
  public void swap(DE2000Type ar_rhs) {
    CxFModulePINVOKE.DE2000Type_swap(swigCPtr, DE2000Type.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public double get_LRatio() {
    double ret = CxFModulePINVOKE.DE2000Type_get_LRatio(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Failure comes back as an elmx_error code, not as an exception.
  /// </summary>
  public elmx_error set_LRatio(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DE2000Type_set_LRatio(swigCPtr, a);
    return ret;
  }

  public double get_DE2000Type() {
    double ret = CxFModulePINVOKE.DE2000Type_get_DE2000Type(swigCPtr);
    return ret;
  }

  public elmx_error set_DE2000Type(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DE2000Type_set_DE2000Type(swigCPtr, a);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.DE2000Type_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.DE2000Type_reset(swigCPtr);
  }

}

}

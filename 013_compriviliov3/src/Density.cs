/*
 * Wraps a native Density object behind a handle, forwarding each getter, setter and state query to
 * a CxFModulePINVOKE function. The handle and the ownership flag together decide cleanup: Dispose
 * deletes the native object only when this wrapper owns it, and the finalizer runs the same path.
 * The copy constructor and swap check for a pending native exception after the call and rethrow
 * it.
 */
namespace com.privilio.v3 {
using System;
using System.Runtime.InteropServices;

public class Density : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; wrappers built from a raw pointer with false
  /// leave deletion to the native side.
  /// </summary>
  protected bool swigCMemOwn;

  internal Density(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Density obj) {
    // A null wrapper yields a zero handle, so native calls get a null pointer instead of a
    // NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Density() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before deleting, then zeroing the handle, makes a second Dispose or
          // the later finalizer a no-op.
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_Density(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Density() : this(CxFModulePINVOKE.new_Density__SWIG_0(), true) {
  }

  public Density(Density ar_rhs) : this(CxFModulePINVOKE.new_Density__SWIG_1(Density.getCPtr(ar_rhs)), true) {
    // An exception raised during the native copy is only recorded, so it surfaces here, after the
    // wrapper has already taken ownership.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual Density clone() {
    IntPtr cPtr = CxFModulePINVOKE.Density_clone(swigCPtr);
    // The wrapper is built as owning, so disposing it deletes the native clone; a zero
    // pointer yields null.
    Density ret = (cPtr == IntPtr.Zero) ? null : new Density(cPtr, true);
    return ret;
  }

  public void swap(Density ar_rhs) {
    CxFModulePINVOKE.Density_swap(swigCPtr, Density.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void setnil_Density() {
    CxFModulePINVOKE.Density_setnil_Density(swigCPtr);
  }

  public bool isnil_Density() {
    bool ret = CxFModulePINVOKE.Density_isnil_Density(swigCPtr);
    return ret;
  }

  public double get_Density() {
    double ret = CxFModulePINVOKE.Density_get_Density(swigCPtr);
    return ret;
  }

  public elmx_error set_Density(double opt_val) {
    // The native status code is cast to elmx_error and returned, not thrown.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Density_set_Density(swigCPtr, opt_val);
    return ret;
  }

  public bool isset_Density() {
    bool ret = CxFModulePINVOKE.Density_isset_Density(swigCPtr);
    return ret;
  }

  public void unset_Density() {
    CxFModulePINVOKE.Density_unset_Density(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.Density_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.Density_reset(swigCPtr);
  }

}

}

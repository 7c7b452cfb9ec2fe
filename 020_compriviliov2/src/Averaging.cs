/*
 * Wraps a native averaging record behind a handle. Each method passes the stored pointer to a
 * CxFModulePINVOKE entry point and returns the result either unchanged or cast to elmx_error. The
 * native object is freed in Dispose or the finalizer only when this wrapper owns it. The Averaging
 * flag uses get/set/isset/unset calls, and its setters report failure through the returned code
 * instead of throwing.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class Averaging : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Averaging(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Averaging obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Averaging() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Ownership is cleared before the native delete, so a later Dispose, including the one the
      // finalizer makes, cannot delete the same object a second time.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_Averaging(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public Averaging() : this(CxFModulePINVOKE.new_Averaging__SWIG_0(), true) {
  }

  public Averaging(Averaging ar_rhs) : this(CxFModulePINVOKE.new_Averaging__SWIG_1(Averaging.getCPtr(ar_rhs)), true) {
    // Native code records errors in a pending slot instead of throwing across the boundary, and
    // this check rethrows that error as a managed exception once the call returns.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(Averaging ar_rhs) {
    CxFModulePINVOKE.Averaging_swap(swigCPtr, Averaging.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte get_AveragingValue() {
    byte ret = CxFModulePINVOKE.Averaging_get_AveragingValue(swigCPtr);
    return ret;
  }

  public elmx_error set_AveragingValue(byte a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Averaging_set_AveragingValue(swigCPtr, a);
    return ret;
  }

  public bool get_Averaging() {
    bool ret = CxFModulePINVOKE.Averaging_get_Averaging(swigCPtr);
    return ret;
  }

  public elmx_error set_Averaging(bool a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Averaging_set_Averaging(swigCPtr, a);
    return ret;
  }

  public bool isset_Averaging() {
    bool ret = CxFModulePINVOKE.Averaging_isset_Averaging(swigCPtr);
    return ret;
  }

  public void unset_Averaging() {
    CxFModulePINVOKE.Averaging_unset_Averaging(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.Averaging_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.Averaging_reset(swigCPtr);
  }
}

}

/*
 * Wraps a native element object behind a pointer handle. Every method forwards that handle to a
 * matching CxFModulePINVOKE entry point, and errors raised by some native calls are rethrown as
 * managed exceptions. The ownership flag decides whether disposing this wrapper also deletes the
 * native object.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v2 {

public class BaseElementType : IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the wrapper stays reachable while a
  /// native call that uses it is running.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BaseElementType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so passing null sends a null pointer to native code
  /// instead of throwing here.
  /// </summary>
  internal static HandleRef getCPtr(BaseElementType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BaseElementType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Deletion runs only for an owned, nonzero pointer. Clearing the flag and zeroing the handle
      // make later calls, including the finalizer, delete nothing.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_BaseElementType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public BaseElementType() : this(CxFModulePINVOKE.new_BaseElementType__SWIG_0(), true) {
  }

  public BaseElementType(BaseElementType ar_rhs) : this(CxFModulePINVOKE.new_BaseElementType__SWIG_1(BaseElementType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(BaseElementType ar_rhs) {
    CxFModulePINVOKE.BaseElementType_swap(swigCPtr, BaseElementType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Base get_Base() {
    // The result is wrapped with ownership false, so disposing the returned object never deletes
    // the native part it points to.
    Base ret = new Base(CxFModulePINVOKE.BaseElementType_get_Base__SWIG_0(swigCPtr), false);
    return ret;
  }

  public Base assign_Base(Base ar_rhs) {
    Base ret = new Base(CxFModulePINVOKE.BaseElementType_assign_Base(swigCPtr, Base.getCPtr(ar_rhs)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double get_Contribution() {
    double ret = CxFModulePINVOKE.BaseElementType_get_Contribution(swigCPtr);
    return ret;
  }

  public elmx_error set_Contribution(double ar_value) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.BaseElementType_set_Contribution(swigCPtr, ar_value);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.BaseElementType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.BaseElementType_reset(swigCPtr);
  }

}

}

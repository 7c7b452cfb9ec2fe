/*
 * Wraps a native range tolerance holding max and min doubles, using the same owned-handle pattern
 * as ColorCIELCh. The constructors and clone own their native pointer, and Dispose or the
 * finalizer deletes it at most once. Every accessor passes swigCPtr to CxFModulePINVOKE.
 */
namespace com.privilio.v3 {
using System;
using System.Runtime.InteropServices;

/// <summary> Range tolerance type definition. </summary>
public class c_RangeToleranceType : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper alive during each native call that uses it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Cleared before the native delete so the object is deleted at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal c_RangeToleranceType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null becomes a zero handle, so passing null to the copy constructor or to swap sends zero to
  /// the native side.
  /// </summary>
  internal static HandleRef getCPtr(c_RangeToleranceType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~c_RangeToleranceType() {
    Dispose();
  }

  /// <summary>
  /// Repeated calls only suppress finalization again, since the handle is already zero after the
  /// first call.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_c_RangeToleranceType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public c_RangeToleranceType() : this(CxFModulePINVOKE.new_c_RangeToleranceType__SWIG_0(), true) {
  }

  /// <summary>
  /// Throws any error the native copy records, after the wrapper has been built.
  /// </summary>
  public c_RangeToleranceType(c_RangeToleranceType ar_rhs) : this(CxFModulePINVOKE.new_c_RangeToleranceType__SWIG_1(c_RangeToleranceType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual c_RangeToleranceType clone() {
    IntPtr cPtr = CxFModulePINVOKE.c_RangeToleranceType_clone(swigCPtr);
    // The wrapper is built with ownership true, so disposing it deletes the native copy. A
    // zero pointer yields null.
    c_RangeToleranceType ret = (cPtr == IntPtr.Zero) ? null : new c_RangeToleranceType(cPtr, true);
    return ret;
  }

  public void swap(c_RangeToleranceType ar_rhs) {
    CxFModulePINVOKE.c_RangeToleranceType_swap(swigCPtr, c_RangeToleranceType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Nothing here keeps min below max: set_min and set_max store their values independently and
  /// return only the native status.
  /// </summary>
  public double get_max() {
    double ret = CxFModulePINVOKE.c_RangeToleranceType_get_max(swigCPtr);
    return ret;
  }

  public elmx_error set_max(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.c_RangeToleranceType_set_max(swigCPtr, a);
    return ret;
  }

  public double get_min() {
    double ret = CxFModulePINVOKE.c_RangeToleranceType_get_min(swigCPtr);
    return ret;
  }

  public elmx_error set_min(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.c_RangeToleranceType_set_min(swigCPtr, a);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.c_RangeToleranceType_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Acts in place; the handle and ownership flag stay unchanged.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.c_RangeToleranceType_reset(swigCPtr);
  }
}
}

/*
 * Wraps a native value record that holds two doubles for nominal axis bounds, a scale read and
 * written both as a string and through Eenum_AxisNominalScale, and a main double value. Each
 * access is forwarded to CxFModulePINVOKE with the stored pointer. Lifetime follows the same
 * pattern as DeviceType: the public constructors own the native record and delete it on Dispose or
 * finalization, while the internal constructor with cMemoryOwn false never deletes it.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v2 {

public class FloatingPointValueType : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FloatingPointValueType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FloatingPointValueType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FloatingPointValueType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // The ownership flag is cleared before the delete, so repeated Dispose calls and the
      // finalizer free the native record only once.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_FloatingPointValueType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public FloatingPointValueType() : this(CxFModulePINVOKE.new_FloatingPointValueType__SWIG_0(), true) {
  }

  /// <summary>
  /// A null ar_rhs sends a zero pointer. A native exception left pending by the copy is rethrown
  /// after the call.
  /// </summary>
  public FloatingPointValueType(FloatingPointValueType ar_rhs) : this(CxFModulePINVOKE.new_FloatingPointValueType__SWIG_1(FloatingPointValueType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(FloatingPointValueType ar_rhs) {
    CxFModulePINVOKE.FloatingPointValueType_swap(swigCPtr, FloatingPointValueType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public double get_AxisNominalMax() {
    double ret = CxFModulePINVOKE.FloatingPointValueType_get_AxisNominalMax(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The double setters never check for a pending exception, so the elmx_error cast is the only
  /// result they report.
  /// </summary>
  public elmx_error set_AxisNominalMax(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FloatingPointValueType_set_AxisNominalMax(swigCPtr, a);
    return ret;
  }

  public double get_AxisNominalMin() {
    double ret = CxFModulePINVOKE.FloatingPointValueType_get_AxisNominalMin(swigCPtr);
    return ret;
  }

  public elmx_error set_AxisNominalMin(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FloatingPointValueType_set_AxisNominalMin(swigCPtr, a);
    return ret;
  }

  public string get_AxisNominalScale() {
    IntPtr cPtr = CxFModulePINVOKE.FloatingPointValueType_get_AxisNominalScale(swigCPtr);
    // The BSTR is copied into a managed string and then freed immediately. The caller keeps no
    // native memory.
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_AxisNominalScale(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FloatingPointValueType_set_AxisNominalScale(swigCPtr, a);
    // Only the string setter rethrows a pending native exception before returning its status.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FloatingPointValueType.Eenum_AxisNominalScale getenum_AxisNominalScale() {
    // Unchecked cast: a native value outside 0 to 3 becomes an undeclared enum member rather than
    // an error.
    FloatingPointValueType.Eenum_AxisNominalScale ret = (FloatingPointValueType.Eenum_AxisNominalScale)CxFModulePINVOKE.FloatingPointValueType_getenum_AxisNominalScale(swigCPtr);
    return ret;
  }

  public bool setenum_AxisNominalScale(FloatingPointValueType.Eenum_AxisNominalScale a_set) {
    bool ret = CxFModulePINVOKE.FloatingPointValueType_setenum_AxisNominalScale(swigCPtr, (int)a_set);
    return ret;
  }

  public bool isset_AxisNominalScale() {
    bool ret = CxFModulePINVOKE.FloatingPointValueType_isset_AxisNominalScale(swigCPtr);
    return ret;
  }

  public void unset_AxisNominalScale() {
    CxFModulePINVOKE.FloatingPointValueType_unset_AxisNominalScale(swigCPtr);
  }

  public double get_FloatingPointValueType() {
    double ret = CxFModulePINVOKE.FloatingPointValueType_get_FloatingPointValueType(swigCPtr);
    return ret;
  }

  public elmx_error set_FloatingPointValueType(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FloatingPointValueType_set_FloatingPointValueType(swigCPtr, a);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.FloatingPointValueType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.FloatingPointValueType_reset(swigCPtr);
  }

  /// <summary>
  /// These numbers cross to native code as int, so they must match the native side as declared.
  /// </summary>
  public enum Eenum_AxisNominalScale {
    EAxisNominalScale_unknown = 0,
    EAxisNominalScale__Scale_Linear = 1,
    EAxisNominalScale__Scale_Log = 2,
    EAxisNominalScale__Scale_Other = 3
  }

}

}

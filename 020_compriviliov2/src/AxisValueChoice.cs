/*
 * Wraps a native choice object that holds one of two alternatives, a floating-point axis value or
 * a string axis value. getchosen reports which alternative is active, and the get, assign and set
 * calls each read or write one alternative through the wrapped pointer. The ownership flag decides
 * whether Dispose, which the finalizer also reaches, deletes the native object.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class AxisValueChoice : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// When cMemoryOwn is true, this wrapper deletes the native object on Dispose. The HandleRef
  /// keeps the wrapper reachable while a native call is using the pointer.
  /// </summary>
  internal AxisValueChoice(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AxisValueChoice obj) {
    // A null wrapper becomes a zero handle, so native calls receive a null pointer instead of this
    // method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AxisValueChoice() {
    Dispose();
  }

  public enum elmx_chosen {
    EAxisFloatingPointValue,
    EAxisStringValue,
    Echoice_not_set
  }

  public virtual void Dispose() {
    lock(this) {
      // Ownership is cleared before the delete, so a second Dispose, or the finalizer after an
      // explicit Dispose, skips the delete.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_AxisValueChoice(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public AxisValueChoice() : this(CxFModulePINVOKE.new_AxisValueChoice__SWIG_0(), true) {
  }

  public AxisValueChoice(AxisValueChoice ar_rhs) : this(CxFModulePINVOKE.new_AxisValueChoice__SWIG_1(AxisValueChoice.getCPtr(ar_rhs)), true) {
    // The native copy records an exception instead of throwing across the boundary; it is rethrown
    // here after the wrapper is already built.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(AxisValueChoice ar_rhs) {
    CxFModulePINVOKE.AxisValueChoice_swap(swigCPtr, AxisValueChoice.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public AxisValueChoice.elmx_chosen getchosen() {
    // The native integer is cast straight to the enum, whose third member means no alternative is
    // set.
    AxisValueChoice.elmx_chosen ret = (AxisValueChoice.elmx_chosen)CxFModulePINVOKE.AxisValueChoice_getchosen(swigCPtr);
    return ret;
  }

  public FloatingPointValueType get_AxisFloatingPointValue() {
    // The wrapper is created without ownership, so disposing it never frees the native value.
    FloatingPointValueType ret = new FloatingPointValueType(CxFModulePINVOKE.AxisValueChoice_get_AxisFloatingPointValue__SWIG_0(swigCPtr), false);
    return ret;
  }

  public FloatingPointValueType assign_AxisFloatingPointValue(FloatingPointValueType a) {
    FloatingPointValueType ret = new FloatingPointValueType(CxFModulePINVOKE.AxisValueChoice_assign_AxisFloatingPointValue(swigCPtr, FloatingPointValueType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_AxisStringValue() {
    IntPtr cPtr = CxFModulePINVOKE.AxisValueChoice_get_AxisStringValue(swigCPtr);
    // The BSTR is copied into a managed string and then freed, so each call allocates and releases
    // one native string.
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_AxisStringValue(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.AxisValueChoice_set_AxisStringValue(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.AxisValueChoice_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.AxisValueChoice_reset(swigCPtr);
  }

}

}

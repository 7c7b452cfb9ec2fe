/*
 * Wraps a native choice object whose active alternative is a double, an integer or a string,
 * sending every operation through CxFModulePINVOKE. Each wrapper holds a native pointer and an
 * ownership flag, and Dispose, called directly or from the finalizer, deletes the native object
 * only when owned, then zeroes the pointer. getchosen reports the active alternative as
 * elmx_chosen, and the select_ methods switch it. Calls that may raise a native error check
 * SWIGPendingException afterwards and rethrow the pending managed exception.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v3 {

public class ValueChoice : IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native object; the public constructors pass true.
    /// </summary>
    protected bool swigCMemOwn;

    internal ValueChoice(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so the native side receives a null pointer rather than
  /// the call throwing here.
  /// </summary>
  internal static HandleRef getCPtr(ValueChoice obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ValueChoice() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Zeroing the handle below makes a second Dispose, such as the finalizer after an explicit
      // call, skip the delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ValueChoice(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once disposed, the finalizer has nothing left to do, so it is suppressed.
      GC.SuppressFinalize(this);
    }
  }

/**
   * @brief Constructor
   */
 public ValueChoice() : this(CxFModulePINVOKE.new_ValueChoice__SWIG_0(), true) {
  }

  public ValueChoice(ValueChoice ar_rhs) : this(CxFModulePINVOKE.new_ValueChoice__SWIG_1(ValueChoice.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

/**
   * @brief Clone function
   * @return copy of this ValueChoice
   */
 public virtual ValueChoice clone() {
    IntPtr cPtr = CxFModulePINVOKE.ValueChoice_clone(swigCPtr);
    // The clone is wrapped as owning, so disposing it frees the native copy.
    ValueChoice ret = (cPtr == IntPtr.Zero) ? null : new ValueChoice(cPtr, true);
    return ret;
  }

  public void swap(ValueChoice ar_rhs) {
    CxFModulePINVOKE.ValueChoice_swap(swigCPtr, ValueChoice.getCPtr(ar_rhs));
    // The native swap may record an error instead of throwing, so it is rethrown here as a managed
    // exception.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ValueChoice.elmx_chosen getchosen() {
    ValueChoice.elmx_chosen ret = (ValueChoice.elmx_chosen)CxFModulePINVOKE.ValueChoice_getchosen(swigCPtr);
    return ret;
  }

  public double get_DoubleValue() {
    double ret = CxFModulePINVOKE.ValueChoice_get_DoubleValue(swigCPtr);
    return ret;
  }

  public elmx_error set_DoubleValue(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ValueChoice_set_DoubleValue(swigCPtr, a);
    return ret;
  }

  public void select_DoubleValue() {
    CxFModulePINVOKE.ValueChoice_select_DoubleValue(swigCPtr);
  }

  public int get_IntegerValue() {
    int ret = CxFModulePINVOKE.ValueChoice_get_IntegerValue(swigCPtr);
    return ret;
  }

  public elmx_error set_IntegerValue(int a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ValueChoice_set_IntegerValue(swigCPtr, a);
    return ret;
  }

  public void select_IntegerValue() {
    CxFModulePINVOKE.ValueChoice_select_IntegerValue(swigCPtr);
  }

  public string get_StringValue() {
    IntPtr cPtr = CxFModulePINVOKE.ValueChoice_get_StringValue(swigCPtr);
    // The native BSTR is copied into a managed string and then freed, so the caller never owns
    // native memory.
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_StringValue(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ValueChoice_set_StringValue(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void select_StringValue() {
    CxFModulePINVOKE.ValueChoice_select_StringValue(swigCPtr);
  }

/**
   * @brief Check if all occurs statements are ok, i.e. if the content has the required info.
   * Has nothing to do with schema being ok, and in fact this checks if a schema or manual value
   * is OK.
   * @return true if occurances are within limits.
   */
 public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ValueChoice_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ValueChoice_reset(swigCPtr);
  }

/// <summary>
/// Members take implicit values 0 to 3 in this order, which the cast in getchosen maps directly
/// from the native integer.
/// </summary>
public enum elmx_chosen {
    EDoubleValue,
    EIntegerValue,
    EStringValue,
    Echoice_not_set
  }

}

}

namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// native class for "c_duration"
/// </summary>
public class c_duration : IDisposable {
  /// <summary>
  /// Handle to the native object; it becomes a zero handle once Dispose has run, so calls after
  /// disposal pass a null pointer to native code.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; wrappers over objects owned by
  /// another native object must pass false.
  /// </summary>
  internal c_duration(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr    = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer rather than the
  /// managed call failing.
  /// </summary>
  internal static HandleRef getCPtr(c_duration obj) {
    return ( obj == null ) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// dtor, explicit
  /// </summary>
  ~c_duration() {
    // The finalizer runs Dispose, so an owned native duration is freed even if the caller never
    // disposes it.
    Dispose();
  }

  /// <summary>
  /// dispose, explicit
  /// </summary>
  public virtual void Dispose() {
    // The ownership flag is cleared before the delete call so a second Dispose, from user code or
    // the finalizer, cannot free the object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_c_duration(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// ctor, explicit
  /// </summary>
  public c_duration() : this(CxFModulePINVOKE.new_c_duration__SWIG_0(), true) {
  }

  /// <summary>
  /// The string constructor can report a parse failure through the pending-exception slot, which is
  /// rethrown here as a managed exception.
  /// </summary>
  public c_duration(string arg0) : this(CxFModulePINVOKE.new_c_duration__SWIG_1(arg0), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// validates a string representation of a time duration
  /// </summary>
  public static bool is_valid(string arg0) {
    // Only checks the text; no object is created, so a caller can test input before using the
    // string constructor.
    bool ret = CxFModulePINVOKE.c_duration_is_valid__SWIG_0(arg0);
    return ret;
  }

  /// <summary>
  /// returns the string representation of the time duration
  /// </summary>
  public string get_as_string() {
    string ret = CxFModulePINVOKE.c_duration_get_as_string(swigCPtr);
    return ret;
  }

  /// <summary>
  /// query: is the time positive or negative?
  /// </summary>
  public bool get_is_neg() {
    bool ret = CxFModulePINVOKE.c_duration_get_is_neg(swigCPtr);
    return ret;
  }

  /// <summary>
  /// query: get the years field of this object
  /// </summary>
  public uint get_years() {
    uint ret = CxFModulePINVOKE.c_duration_get_years(swigCPtr);
    return ret;
  }

  /// <summary>
  /// query: get the months field of this object
  /// </summary>
  public uint get_months() {
    uint ret = CxFModulePINVOKE.c_duration_get_months(swigCPtr);
    return ret;
  }

  /// <summary>
  /// query: get the days field of this object
  /// </summary>
  public uint get_days() {
    uint ret = CxFModulePINVOKE.c_duration_get_days(swigCPtr);
    return ret;
  }

  /// <summary>
  /// query: get the hours field of this object
  /// </summary>
  public uint get_hours() {
    uint ret = CxFModulePINVOKE.c_duration_get_hours(swigCPtr);
    return ret;
  }

  /// <summary>
  /// query: get the minutes field of this object
  /// </summary>
  public uint get_mins() {
    uint ret = CxFModulePINVOKE.c_duration_get_mins(swigCPtr);
    return ret;
  }

  /// <summary>
  /// query: get the seconds field of this object
  /// </summary>
  public float get_secs() {
    // Seconds are the only fractional field; every other part is an unsigned whole number.
    float ret = CxFModulePINVOKE.c_duration_get_secs(swigCPtr);
    return ret;
  }

  /// <summary>
  /// set: is the time positive or negative?
  /// </summary>
  public void set_is_neg(bool a_is_neg) {
    CxFModulePINVOKE.c_duration_set_is_neg(swigCPtr, a_is_neg);
  }

  /// <summary>
  /// set: set the years field of this object
  /// </summary>
  public void set_years(uint a_years) {
    CxFModulePINVOKE.c_duration_set_years(swigCPtr, a_years);
  }

  /// <summary>
  /// set: set the months field of this object
  /// </summary>
  public void set_months(uint a_months) {
    CxFModulePINVOKE.c_duration_set_months(swigCPtr, a_months);
  }

  /// <summary>
  /// set: set the days field of this object
  /// </summary>
  public void set_days(uint a_days) {
    CxFModulePINVOKE.c_duration_set_days(swigCPtr, a_days);
  }

  /// <summary>
  /// set: set the hours field of this object
  /// </summary>
  public void set_hours(uint a_hours) {
    CxFModulePINVOKE.c_duration_set_hours(swigCPtr, a_hours);
  }

  /// <summary>
  /// set: set the minutes field of this object
  /// </summary>
  public void set_mins(uint a_mins) {
    CxFModulePINVOKE.c_duration_set_mins(swigCPtr, a_mins);
  }

  /// <summary>
  /// set: set the seconds field of this object
  /// </summary>
  public void set_secs(float a_secs) {
    CxFModulePINVOKE.c_duration_set_secs(swigCPtr, a_secs);
  }

  /// <summary>
  /// normalizes the fields of this object
  /// </summary>
  public void normalize() {
    // Setters store each field as given; call this after setting them when the fields should be
    // brought into their usual ranges.
    CxFModulePINVOKE.c_duration_normalize(swigCPtr);
  }

}

}

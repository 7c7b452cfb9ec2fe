/*
 * Wraps a native year-month value with an optional time-zone offset and a UTC flag. It can be
 * built empty or parsed from a string, and the static is_valid check can be run on the string
 * before parsing. Getters and setters read and change the year, month and offset parts one at a
 * time.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;

public class c_gyearmonth : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal c_gyearmonth(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_gyearmonth obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~c_gyearmonth() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_c_gyearmonth(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public c_gyearmonth() : this(CxFModulePINVOKE.new_c_gyearmonth__SWIG_0(), true) {
  }

  /// <summary>
  /// Hands arg0 to native code as it is; is_valid is the static way to test a string before
  /// constructing.
  /// </summary>
  public c_gyearmonth(string arg0) : this(CxFModulePINVOKE.new_c_gyearmonth__SWIG_1(arg0), true) {
  }

  public static bool is_valid(string arg0) {
    bool ret = CxFModulePINVOKE.c_gyearmonth_is_valid(arg0);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_as_string() {
    // Returns the string that the interop layer marshals directly, with none of the BSTR freeing
    // used in other wrappers.
    string ret = CxFModulePINVOKE.c_gyearmonth_get_as_string(swigCPtr);
    return ret;
  }

  public int get_year() {
    int ret = CxFModulePINVOKE.c_gyearmonth_get_year(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Month is unsigned while year is signed, so negative years can be set.
  /// </summary>
  public uint get_month() {
    uint ret = CxFModulePINVOKE.c_gyearmonth_get_month(swigCPtr);
    return ret;
  }

  public int get_total_offset_mins() {
    int ret = CxFModulePINVOKE.c_gyearmonth_get_total_offset_mins(swigCPtr);
    return ret;
  }

  public bool get_is_utc() {
    bool ret = CxFModulePINVOKE.c_gyearmonth_get_is_utc(swigCPtr);
    return ret;
  }

  public void set_year(int a_year) {
    CxFModulePINVOKE.c_gyearmonth_set_year(swigCPtr, a_year);
  }

  public void set_month(uint a_month) {
    CxFModulePINVOKE.c_gyearmonth_set_month(swigCPtr, a_month);
  }

  /// <summary>
  /// Takes the whole offset in minutes, while set_offset_mins and set_offset split it into signed
  /// hours and unsigned minutes; the minutes part cannot be negative.
  /// </summary>
  public void set_total_offset_mins(int a_off_mins) {
    CxFModulePINVOKE.c_gyearmonth_set_total_offset_mins(swigCPtr, a_off_mins);
  }

  public void set_offset_mins(int a_off_hours, uint a_off_mins) {
    CxFModulePINVOKE.c_gyearmonth_set_offset_mins(swigCPtr, a_off_hours, a_off_mins);
  }

  public void set_offset(int a_off_hours, uint a_off_mins) {
    CxFModulePINVOKE.c_gyearmonth_set_offset(swigCPtr, a_off_hours, a_off_mins);
  }

  public void set_is_utc(bool a_is_utc) {
    CxFModulePINVOKE.c_gyearmonth_set_is_utc(swigCPtr, a_is_utc);
  }

}

}

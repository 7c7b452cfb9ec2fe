/*
 * Wraps a native month-and-day value with a time zone offset in total minutes and a UTC flag.
 * Instances start empty or are parsed from a string, and the static is_valid can check a string
 * first. The value is read back as text or as month, day, offset and UTC parts, each settable on
 * its own.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class c_gmonthday : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal c_gmonthday(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle rather than throwing.
  /// </summary>
  internal static HandleRef getCPtr(c_gmonthday obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~c_gmonthday() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_c_gmonthday(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public c_gmonthday() : this(CxFModulePINVOKE.new_c_gmonthday__SWIG_0(), true) {
  }

  /// <summary>
  /// Parsing happens natively and no pending exception is checked after it, so a possibly malformed
  /// string can be checked with is_valid beforehand.
  /// </summary>
  public c_gmonthday(string arg0) : this(CxFModulePINVOKE.new_c_gmonthday__SWIG_1(arg0), true) {
  }

  /// <summary>
  /// Needs no instance; a native exception raised during the check is rethrown here.
  /// </summary>
  public static bool is_valid(string arg0) {
    bool ret = CxFModulePINVOKE.c_gmonthday_is_valid(arg0);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_as_string() {
    string ret = CxFModulePINVOKE.c_gmonthday_get_as_string(swigCPtr);
    return ret;
  }

  public uint get_month() {
    uint ret = CxFModulePINVOKE.c_gmonthday_get_month(swigCPtr);
    return ret;
  }

  public uint get_day() {
    uint ret = CxFModulePINVOKE.c_gmonthday_get_day(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Signed minutes, so a negative offset is held directly.
  /// </summary>
  public int get_total_offset_mins() {
    int ret = CxFModulePINVOKE.c_gmonthday_get_total_offset_mins(swigCPtr);
    return ret;
  }

  public bool get_is_utc() {
    bool ret = CxFModulePINVOKE.c_gmonthday_get_is_utc(swigCPtr);
    return ret;
  }

  public void set_month(uint a_month) {
    CxFModulePINVOKE.c_gmonthday_set_month(swigCPtr, a_month);
  }

  public void set_day(uint a_day) {
    CxFModulePINVOKE.c_gmonthday_set_day(swigCPtr, a_day);
  }

  public void set_total_offset_mins(int a_off_mins) {
    CxFModulePINVOKE.c_gmonthday_set_total_offset_mins(swigCPtr, a_off_mins);
  }

  /// <summary>
  /// Both offset setters take signed hours and unsigned minutes, so only the hours carry a sign.
  /// </summary>
  public void set_offset_mins(int a_off_hours, uint a_off_mins) {
    CxFModulePINVOKE.c_gmonthday_set_offset_mins(swigCPtr, a_off_hours, a_off_mins);
  }

  public void set_offset(int a_off_hours, uint a_off_mins) {
    CxFModulePINVOKE.c_gmonthday_set_offset(swigCPtr, a_off_hours, a_off_mins);
  }

  public void set_is_utc(bool a_is_utc) {
    CxFModulePINVOKE.c_gmonthday_set_is_utc(swigCPtr, a_is_utc);
  }

}

}

/*
 * Wraps a native month value with a time zone offset kept as total minutes and a UTC flag. It is
 * built empty or parsed from a string, and is_valid checks a string without building an instance.
 * The value reads back as a string or as its separate parts, and each part can be set on its own.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class c_gmonth : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal c_gmonth(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_gmonth obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~c_gmonth() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_c_gmonth(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public c_gmonth() : this(CxFModulePINVOKE.new_c_gmonth__SWIG_0(), true) {
  }

  /// <summary>
  /// Parses the given text natively; unlike is_valid, no pending exception is checked afterwards.
  /// </summary>
  public c_gmonth(string arg0) : this(CxFModulePINVOKE.new_c_gmonth__SWIG_1(arg0), true) {
  }

  /// <summary>
  /// Static check of a string that needs no instance; a native exception raised during the check is
  /// rethrown here.
  /// </summary>
  public static bool is_valid(string arg0) {
    bool ret = CxFModulePINVOKE.c_gmonth_is_valid(arg0);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The string comes back through interop marshalling directly, with no BSTR to free as the other
  /// wrappers' string getters have.
  /// </summary>
  public string get_as_string() {
    string ret = CxFModulePINVOKE.c_gmonth_get_as_string(swigCPtr);
    return ret;
  }

  public uint get_month() {
    uint ret = CxFModulePINVOKE.c_gmonth_get_month(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Signed, so a negative offset is held directly.
  /// </summary>
  public int get_total_offset_mins() {
    int ret = CxFModulePINVOKE.c_gmonth_get_total_offset_mins(swigCPtr);
    return ret;
  }

  public bool get_is_utc() {
    bool ret = CxFModulePINVOKE.c_gmonth_get_is_utc(swigCPtr);
    return ret;
  }

  public void set_month(uint a_month) {
    CxFModulePINVOKE.c_gmonth_set_month(swigCPtr, a_month);
  }

  public void set_total_offset_mins(int a_off_mins) {
    CxFModulePINVOKE.c_gmonth_set_total_offset_mins(swigCPtr, a_off_mins);
  }

  /// <summary>
  /// Hours and minutes are passed separately, hours signed and minutes unsigned, so only the hours
  /// part can carry a sign; set_offset takes the same pair.
  /// </summary>
  public void set_offset_mins(int a_off_hours, uint a_off_mins) {
    CxFModulePINVOKE.c_gmonth_set_offset_mins(swigCPtr, a_off_hours, a_off_mins);
  }

  public void set_offset(int a_off_hours, uint a_off_mins) {
    CxFModulePINVOKE.c_gmonth_set_offset(swigCPtr, a_off_hours, a_off_mins);
  }

  public void set_is_utc(bool a_is_utc) {
    CxFModulePINVOKE.c_gmonth_set_is_utc(swigCPtr, a_is_utc);
  }

}

}

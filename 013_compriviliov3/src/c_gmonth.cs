/*
 * Wraps a native month value with an offset in minutes and a UTC flag behind an owned handle,
 * using the same ownership and Dispose pattern as c_CIELabTolerances. Its getters and setters read
 * and write native state directly, and the static is_valid checks a string without building an
 * instance.
 */
namespace com.privilio.v3 {
    using System;
    using System.Runtime.InteropServices;

public class c_gmonth : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object; it is cleared first, so the object is never
  /// deleted twice.
  /// </summary>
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

  /// <summary>
  /// Locks, deletes owned native memory once, zeroes the handle and suppresses the finalizer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_c_gmonth(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public c_gmonth() : this(CxFModulePINVOKE.new_c_gmonth__SWIG_0(), true) {
  }

  /// <summary>
  /// Parses arg0 in native code, and no pending exception is checked here.
  /// </summary>
  public c_gmonth(string arg0) : this(CxFModulePINVOKE.new_c_gmonth__SWIG_1(arg0), true) {
  }

  /// <summary>
  /// Static check of a string; an exception recorded by native code is rethrown.
  /// </summary>
  public static bool is_valid(string arg0) {
    bool ret = CxFModulePINVOKE.c_gmonth_is_valid(arg0);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_as_string() {
    string ret = CxFModulePINVOKE.c_gmonth_get_as_string(swigCPtr);
    return ret;
  }

  public uint get_month() {
    uint ret = CxFModulePINVOKE.c_gmonth_get_month(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The result is a signed int.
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

/*
 * Wraps a native gDay value behind a HandleRef, and every getter and setter forwards to
 * CxFModulePINVOKE with that handle. Instances built by either public constructor own their native
 * object, and Dispose or the finalizer releases it. The string constructor and the static is_valid
 * both take a gDay string. is_valid also rethrows any exception the native call left pending.
 */
namespace com.privilio.v3
{
using System;
using System.Runtime.InteropServices;

public class c_gday : System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal c_gday(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_gday obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~c_gday() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the native delete and the handle is zeroed afterwards, so a second
  /// Dispose call skips the delete. SuppressFinalize stops a later finalizer run.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_c_gday(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  //! Default constructor.
  public c_gday() : this(CxFModulePINVOKE.new_c_gday__SWIG_0(), true) {
  }

  public c_gday(string arg0) : this(CxFModulePINVOKE.new_c_gday__SWIG_1(arg0), true) {
  }

  /// <summary>
  /// Static, so a string can be checked without creating an instance.
  /// </summary>
  public static bool is_valid(string arg0) {
    bool ret = CxFModulePINVOKE.c_gday_is_valid(arg0);
	if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  //! Get this gDay as a string.
  public string get_as_string() {
    string ret = CxFModulePINVOKE.c_gday_get_as_string(swigCPtr);
    return ret;
  }

  //! Access day attribute.
  public uint get_day() {
    uint ret = CxFModulePINVOKE.c_gday_get_day(swigCPtr);
    return ret;
  }

  //! Access offset_total attribute.
  public int get_total_offset_mins() {
    int ret = CxFModulePINVOKE.c_gday_get_total_offset_mins(swigCPtr);
    return ret;
  }

  //! Return true if time is in zulu format (ie: UTC time).
  public bool get_is_utc() {
    bool ret = CxFModulePINVOKE.c_gday_get_is_utc(swigCPtr);
    return ret;
  }

  //! Set day attribute.
  public void set_day(uint a_day) {
    CxFModulePINVOKE.c_gday_set_day(swigCPtr, a_day);
  }

  //! Sets offset_total, given total value only.
  public void set_total_offset_mins(int a_off_mins) {
    // Takes the whole offset as one signed minute count, unlike set_offset and set_offset_mins,
    // which split it into signed hours and unsigned minutes.
    CxFModulePINVOKE.c_gday_set_total_offset_mins(swigCPtr, a_off_mins);
  }

  //! Set offset_mins attribute.
  public void set_offset_mins(int a_off_hours, uint a_off_mins) {
    CxFModulePINVOKE.c_gday_set_offset_mins(swigCPtr, a_off_hours, a_off_mins);
  }

  //! Set offset attribute.
  public void set_offset(int a_off_hours, uint a_off_mins) {
    CxFModulePINVOKE.c_gday_set_offset(swigCPtr, a_off_hours, a_off_mins);
  }

  //! Set isUTC attribute.
  public void set_is_utc(bool a_is_utc) {
    CxFModulePINVOKE.c_gday_set_is_utc(swigCPtr, a_is_utc);
  }

}

}

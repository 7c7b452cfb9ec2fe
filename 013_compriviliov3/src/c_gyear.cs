/*
 * Wraps a native year value with time-zone offset fields, reached through CxFModulePINVOKE; the
 * getters and setters pass swigCPtr to the native side. Dispose deletes the native object only
 * when this wrapper owns it, then zeroes the pointer.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class c_gyear : IDisposable {
  /// <summary>
  /// This is zero once Dispose has run, and later calls pass that zero pointer on.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal c_gyear(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_gyear obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~c_gyear() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete call, so a second Dispose or the finalizer
          // cannot delete twice.
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_c_gyear(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
public c_gyear() : this(CxFModulePINVOKE.new_c_gyear__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds from a string, but unlike is_valid, no pending-exception check follows.
  /// </summary>
  public c_gyear(string arg0) : this(CxFModulePINVOKE.new_c_gyear__SWIG_1(arg0), true) {
  }

  /// <summary>
  /// Static check that needs no instance; a native error recorded as pending is rethrown before the
  /// result is returned.
  /// </summary>
  public static bool is_valid(string arg0) {
    bool ret = CxFModulePINVOKE.c_gyear_is_valid(arg0);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_as_string() {
    string ret = CxFModulePINVOKE.c_gyear_get_as_string(swigCPtr);
    return ret;
  }

  public int get_year() {
    int ret = CxFModulePINVOKE.c_gyear_get_year(swigCPtr);
    return ret;
  }

  public int get_total_offset_mins() {
    int ret = CxFModulePINVOKE.c_gyear_get_total_offset_mins(swigCPtr);
    return ret;
  }

  public bool get_is_utc() {
    bool ret = CxFModulePINVOKE.c_gyear_get_is_utc(swigCPtr);
    return ret;
  }

  public void set_year(int a_year) {
    CxFModulePINVOKE.c_gyear_set_year(swigCPtr, a_year);
  }

  public void set_total_offset_mins(int a_off_mins) {
    CxFModulePINVOKE.c_gyear_set_total_offset_mins(swigCPtr, a_off_mins);
  }

  /// <summary>
  /// The hours are signed and the minutes unsigned, so only a_off_hours can carry a negative sign.
  /// </summary>
  public void set_offset_mins(int a_off_hours, uint a_off_mins) {
    CxFModulePINVOKE.c_gyear_set_offset_mins(swigCPtr, a_off_hours, a_off_mins);
  }

  public void set_offset(int a_off_hours, uint a_off_mins) {
    CxFModulePINVOKE.c_gyear_set_offset(swigCPtr, a_off_hours, a_off_mins);
  }

  public void set_is_utc(bool a_is_utc) {
    CxFModulePINVOKE.c_gyear_set_is_utc(swigCPtr, a_is_utc);
  }

}

}

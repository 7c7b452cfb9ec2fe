/*
 * Wraps a native year value with an optional time-zone offset. The offset is held in minutes, and
 * a UTC flag is kept alongside it. The object can be built empty or from a string, and the static
 * is_valid checks a string without building anything. Getters and setters forward directly to
 * CxFModulePINVOKE. Dispose deletes the native value only when this wrapper owns it.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class c_gyear : IDisposable {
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

  /// <summary>
  /// Ownership is cleared before the delete, so later calls only reset the handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_c_gyear(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public c_gyear() : this(CxFModulePINVOKE.new_c_gyear__SWIG_0(), true) {
  }

  /// <summary>
  /// Unlike is_valid, this constructor does not check for a pending native error.
  /// </summary>
  public c_gyear(string arg0) : this(CxFModulePINVOKE.new_c_gyear__SWIG_1(arg0), true) {
  }

  /// <summary>
  /// Static, so it needs no instance; any native error it records is rethrown after the call
  /// returns.
  /// </summary>
  public static bool is_valid(string arg0) {
    bool ret = CxFModulePINVOKE.c_gyear_is_valid(arg0);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The string is returned straight from the interop call, with no BSTR copy or free as in the
  /// element wrappers.
  /// </summary>
  public string get_as_string() { string ret =  CxFModulePINVOKE.c_gyear_get_as_string(swigCPtr);  return ret; }
  public int get_year() { int ret =  CxFModulePINVOKE.c_gyear_get_year(swigCPtr);  return ret; }
  /// <summary>
  /// A single signed minute count, so negative offsets are possible. For example, -5 hours and 30
  /// minutes would be -330.
  /// </summary>
  public int get_total_offset_mins() { int ret =  CxFModulePINVOKE.c_gyear_get_total_offset_mins(swigCPtr);  return ret; }
  public bool get_is_utc() { bool ret =  CxFModulePINVOKE.c_gyear_get_is_utc(swigCPtr);  return ret; }
  public void set_year(int a_year) { CxFModulePINVOKE.c_gyear_set_year(swigCPtr, a_year); }
  public void set_total_offset_mins(int a_off_mins) { CxFModulePINVOKE.c_gyear_set_total_offset_mins(swigCPtr, a_off_mins); }
  /// <summary>
  /// Both offset setters take signed hours with unsigned minutes, so any sign comes only from the
  /// hours.
  /// </summary>
  public void set_offset_mins(int a_off_hours, uint a_off_mins) { CxFModulePINVOKE.c_gyear_set_offset_mins(swigCPtr, a_off_hours, a_off_mins); }
  public void set_offset(int a_off_hours, uint a_off_mins) { CxFModulePINVOKE.c_gyear_set_offset(swigCPtr, a_off_hours, a_off_mins); }
  public void set_is_utc(bool a_is_utc) { CxFModulePINVOKE.c_gyear_set_is_utc(swigCPtr, a_is_utc); }
  }

}

/*
 * Wraps a native date object reached through a handle. Its year, month, day, UTC flag and offset
 * in minutes are read and written by calls to CxFModulePINVOKE, each of which passes that handle.
 * A wrapper made by a public constructor owns its native object and frees it at most once, in
 * Dispose or in the finalizer. After that the handle is zero. Only the static is_valid checks for
 * a pending native exception.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v3 {

  public class c_date : IDisposable {
    /// <summary>
    /// HandleRef ties the native pointer to this wrapper, so the wrapper is not collected while a
    /// native call that uses the pointer is running.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True when Dispose must delete the native object; a wrapper built around a borrowed pointer
    /// is given false and leaves freeing to the owner.
    /// </summary>
    protected bool swigCMemOwn;

    internal c_date(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(c_date obj) {
      // A null wrapper maps to a zero handle, so native code receives a null pointer instead of
      // this method throwing.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~c_date() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // The flag is cleared before the delete, so a second Dispose, or the finalizer after
            // an explicit Dispose, cannot free the same object twice.
            swigCMemOwn = false;
            CxFModulePINVOKE.delete_c_date(swigCPtr);
          }
          // Zeroing the handle makes every later Dispose skip this block.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public c_date() : this(CxFModulePINVOKE.new_c_date__SWIG_0(), true) {
    }

    public c_date(string arg0) : this(CxFModulePINVOKE.new_c_date__SWIG_1(arg0), true) {
    }

    public static bool is_valid(string arg0) {
      bool ret = CxFModulePINVOKE.c_date_is_valid(arg0);
      // The native check can record an exception instead of returning normally; it is rethrown
      // here as a managed exception.
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string get_as_string() {
      string ret = CxFModulePINVOKE.c_date_get_as_string(swigCPtr);
      return ret;
    }

    public int get_year() {
      int ret = CxFModulePINVOKE.c_date_get_year(swigCPtr);
      return ret;
    }

    public uint get_month() {
      uint ret = CxFModulePINVOKE.c_date_get_month(swigCPtr);
      return ret;
    }

    public uint get_day() {
      uint ret = CxFModulePINVOKE.c_date_get_day(swigCPtr);
      return ret;
    }

    public int get_total_offset_mins() {
      int ret = CxFModulePINVOKE.c_date_get_total_offset_mins(swigCPtr);
      return ret;
    }

    public bool get_is_utc() {
      bool ret = CxFModulePINVOKE.c_date_get_is_utc(swigCPtr);
      return ret;
    }

    public void set_year(int a_year) {
      CxFModulePINVOKE.c_date_set_year(swigCPtr, a_year);
    }

    public void set_month(uint a_month) {
      CxFModulePINVOKE.c_date_set_month(swigCPtr, a_month);
    }

    public void set_day(uint a_day) {
      CxFModulePINVOKE.c_date_set_day(swigCPtr, a_day);
    }

    public void set_total_offset_mins(int a_off_mins) {
      CxFModulePINVOKE.c_date_set_total_offset_mins(swigCPtr, a_off_mins);
    }

    public void set_offset_mins(int a_off_hours, uint a_off_mins) {
      CxFModulePINVOKE.c_date_set_offset_mins(swigCPtr, a_off_hours, a_off_mins);
    }

    public void set_offset(int a_off_hours, uint a_off_mins) {
      CxFModulePINVOKE.c_date_set_offset(swigCPtr, a_off_hours, a_off_mins);
    }

    public void set_is_utc(bool a_is_utc) {
      CxFModulePINVOKE.c_date_set_is_utc(swigCPtr, a_is_utc);
    }

  }

}

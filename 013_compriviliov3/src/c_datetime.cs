/*
 * Wraps a native date-and-time object through a handle: year, month, day, hours, minutes, seconds
 * as a float, a UTC flag and an offset in minutes. Each field is read or written by a call to
 * CxFModulePINVOKE with that handle. A wrapper from a public constructor owns its native object
 * and frees it at most once, in Dispose or in the finalizer, and then holds a zero handle. The
 * static is_valid tests a string without needing an instance, and it is the only method that
 * rethrows a pending native exception.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v3 {

  public class c_datetime : IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// When true, Dispose deletes the native object; when false, the pointer is borrowed and is
    /// never freed through this wrapper.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// cMemoryOwn decides whether this wrapper frees cPtr; pass false for a pointer whose lifetime
    /// another object manages.
    /// </summary>
    internal c_datetime(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(c_datetime obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~c_datetime() {
      Dispose();
    }

    public virtual void Dispose() {
      // The lock stops two threads that call Dispose at the same time from both seeing the owner
      // flag set and deleting the object twice.
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CxFModulePINVOKE.delete_c_datetime(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Finalization is suppressed even when the handle was already zero, so the finalizer does
        // not run Dispose again.
        GC.SuppressFinalize(this);
      }
    }

    public c_datetime() : this(CxFModulePINVOKE.new_c_datetime__SWIG_0(), true) {
    }

    public c_datetime(string arg0) : this(CxFModulePINVOKE.new_c_datetime__SWIG_1(arg0), true) {
    }

    public static bool is_valid(string arg0) {
      bool ret = CxFModulePINVOKE.c_datetime_is_valid(arg0);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string get_as_string() {
      string ret = CxFModulePINVOKE.c_datetime_get_as_string(swigCPtr);
      return ret;
    }

    public int get_year() {
      int ret = CxFModulePINVOKE.c_datetime_get_year(swigCPtr);
      return ret;
    }

    public uint get_month() {
      uint ret = CxFModulePINVOKE.c_datetime_get_month(swigCPtr);
      return ret;
    }

    public uint get_day() {
      uint ret = CxFModulePINVOKE.c_datetime_get_day(swigCPtr);
      return ret;
    }

    public uint get_hours() {
      uint ret = CxFModulePINVOKE.c_datetime_get_hours(swigCPtr);
      return ret;
    }

    public uint get_mins() {
      uint ret = CxFModulePINVOKE.c_datetime_get_mins(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Seconds come back as a float, so fractional seconds are kept; hours and minutes are unsigned
    /// whole numbers.
    /// </summary>
    public float get_secs() {
      float ret = CxFModulePINVOKE.c_datetime_get_secs(swigCPtr);
      return ret;
    }

    public int get_total_offset_mins() {
      int ret = CxFModulePINVOKE.c_datetime_get_total_offset_mins(swigCPtr);
      return ret;
    }

    public bool get_is_utc() {
      bool ret = CxFModulePINVOKE.c_datetime_get_is_utc(swigCPtr);
      return ret;
    }

    public void set_year(int a_year) {
      CxFModulePINVOKE.c_datetime_set_year(swigCPtr, a_year);
    }

    public void set_month(uint a_month) {
      CxFModulePINVOKE.c_datetime_set_month(swigCPtr, a_month);
    }

    public void set_day(uint a_day) {
      CxFModulePINVOKE.c_datetime_set_day(swigCPtr, a_day);
    }

    public void set_hours(uint a_hours) {
      CxFModulePINVOKE.c_datetime_set_hours(swigCPtr, a_hours);
    }

    public void set_mins(uint a_mins) {
      CxFModulePINVOKE.c_datetime_set_mins(swigCPtr, a_mins);
    }

    public void set_secs(float a_secs) {
      CxFModulePINVOKE.c_datetime_set_secs(swigCPtr, a_secs);
    }

    /// <summary>
    /// Takes the whole offset as one signed minute count, whereas the two setters below split it
    /// into signed hours and unsigned minutes.
    /// </summary>
    public void set_total_offset_mins(int a_off_mins) {
      CxFModulePINVOKE.c_datetime_set_total_offset_mins(swigCPtr, a_off_mins);
    }

    public void set_offset_mins(int a_off_hours, uint a_off_mins) {
      CxFModulePINVOKE.c_datetime_set_offset_mins(swigCPtr, a_off_hours, a_off_mins);
    }

    public void set_offset(int a_off_hours, uint a_off_mins) {
      CxFModulePINVOKE.c_datetime_set_offset(swigCPtr, a_off_hours, a_off_mins);
    }

    public void set_is_utc(bool a_is_utc) {
      CxFModulePINVOKE.c_datetime_set_is_utc(swigCPtr, a_is_utc);
    }

  }

}

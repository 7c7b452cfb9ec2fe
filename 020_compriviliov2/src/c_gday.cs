/*
 * Wraps a native day-of-month value that carries a time-zone offset and a UTC flag, built empty or
 * parsed from a string. Getters and setters call straight through to the native object. The static
 * is_valid can test a string before any object exists, and it is the only member here that checks
 * for a pending native exception.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v2 {

  public class c_gday : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;
    internal c_gday(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }
    internal static HandleRef getCPtr(c_gday obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    ~c_gday() {
      Dispose();
    }
    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_c_gday(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
        GC.SuppressFinalize(this);
      }
    }
    public c_gday() : this(CxFModulePINVOKE.new_c_gday__SWIG_0(), true) {
    }
    /// <summary>
    /// Parses arg0 natively. Unlike is_valid, no pending-exception check follows this constructor.
    /// </summary>
    public c_gday(string arg0) : this(CxFModulePINVOKE.new_c_gday__SWIG_1(arg0), true) {
    }
    public static bool is_valid(string arg0) {
      bool ret = CxFModulePINVOKE.c_gday_is_valid(arg0);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string get_as_string() {
      // The string comes back through the P/Invoke signature's own marshalling, not through the
      // BSTR copy-and-free path the record wrappers use.
      string ret = CxFModulePINVOKE.c_gday_get_as_string(swigCPtr);
      return ret;
    }

    public uint get_day() {
      uint ret = CxFModulePINVOKE.c_gday_get_day(swigCPtr);
      return ret;
    }

    public int get_total_offset_mins() {
      // The offset is read as one signed total of minutes. set_offset and set_offset_mins instead
      // take hours and minutes separately, with the minutes unsigned.
      int ret = CxFModulePINVOKE.c_gday_get_total_offset_mins(swigCPtr);
      return ret;
    }

    public bool get_is_utc() {
      // The UTC flag is read and set through its own calls, separately from the offset setters.
      bool ret = CxFModulePINVOKE.c_gday_get_is_utc(swigCPtr);
      return ret;
    }

    public void set_day(uint a_day) {
      CxFModulePINVOKE.c_gday_set_day(swigCPtr, a_day);
    }

    public void set_total_offset_mins(int a_off_mins) {
      CxFModulePINVOKE.c_gday_set_total_offset_mins(swigCPtr, a_off_mins);
    }

    public void set_offset_mins(int a_off_hours, uint a_off_mins) {
      CxFModulePINVOKE.c_gday_set_offset_mins(swigCPtr, a_off_hours, a_off_mins);
    }

    public void set_offset(int a_off_hours, uint a_off_mins) {
      CxFModulePINVOKE.c_gday_set_offset(swigCPtr, a_off_hours, a_off_mins);
    }

    public void set_is_utc(bool a_is_utc) {
      CxFModulePINVOKE.c_gday_set_is_utc(swigCPtr, a_is_utc);
    }

  }

}

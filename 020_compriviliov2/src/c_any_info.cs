/*
 * Wraps a native record of three strings (namespace, name and value) that can be built from one,
 * two or three of them and read or changed one field at a time. Getters return managed strings
 * straight from the P/Invoke layer. Each setter and each string constructor rethrows any exception
 * the native side left pending. Dispose deletes the native record only when this wrapper owns it.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;

public class c_any_info : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal c_any_info(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_any_info obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~c_any_info() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        // The flag is cleared before the delete, so a second Dispose skips it.
        CxFModulePINVOKE.delete_c_any_info(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public c_any_info() : this(CxFModulePINVOKE.new_c_any_info__SWIG_0(), true) {
  }

  public c_any_info(string ar_namespace, string ar_name, string ar_value) : this(CxFModulePINVOKE.new_c_any_info__SWIG_1(ar_namespace, ar_name, ar_value), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overloads fill from the right: two strings are the name and value, and one string is the value
  /// alone.
  /// </summary>
  public c_any_info(string ar_name, string ar_value) : this(CxFModulePINVOKE.new_c_any_info__SWIG_2(ar_name, ar_value), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public c_any_info(string ar_value) : this(CxFModulePINVOKE.new_c_any_info__SWIG_3(ar_value), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_namespace() {
    // Unlike the BSTR getters in the other wrappers, no pointer is freed here, because the
    // P/Invoke declaration returns a string directly.
    string ret = CxFModulePINVOKE.c_any_info_get_namespace(swigCPtr);
    return ret;
  }

  public string get_name() {
    string ret = CxFModulePINVOKE.c_any_info_get_name(swigCPtr);
    return ret;
  }

  public string get_value() {
    string ret = CxFModulePINVOKE.c_any_info_get_value(swigCPtr);
    return ret;
  }

  public void set_namespace(string ar_namespace) {
    CxFModulePINVOKE.c_any_info_set_namespace(swigCPtr, ar_namespace);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void set_name(string ar_name) {
    CxFModulePINVOKE.c_any_info_set_name(swigCPtr, ar_name);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void set_value(string ar_value) {
    CxFModulePINVOKE.c_any_info_set_value(swigCPtr, ar_value);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}

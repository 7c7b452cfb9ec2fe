/*
 * Wraps a native object holding one version string, with copy, swap, a nil flag, an occurrence
 * check and reset. It is a root wrapper that stores its own ownership flag, and Dispose deletes
 * the native object only when owned and only once.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;

public class SDKVersion : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SDKVersion(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SDKVersion obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SDKVersion() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Example: an owned object disposed twice deletes on the first call only, because that call
      // clears the flag and zeroes the handle.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_SDKVersion(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public SDKVersion() : this(CxFModulePINVOKE.new_SDKVersion__SWIG_0(), true) {
  }

  public SDKVersion(SDKVersion ar_rhs) : this(CxFModulePINVOKE.new_SDKVersion__SWIG_1(SDKVersion.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(SDKVersion ar_rhs) {
    CxFModulePINVOKE.SDKVersion_swap(swigCPtr, SDKVersion.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void setnil_SDKVersion() {
    CxFModulePINVOKE.SDKVersion_setnil_SDKVersion(swigCPtr);
  }

  public bool isnil_SDKVersion() {
    bool ret = CxFModulePINVOKE.SDKVersion_isnil_SDKVersion(swigCPtr);
    return ret;
  }

  public string get_SDKVersion() {
    // The BSTR result is copied to a managed string and freed before returning.
    IntPtr ret = CxFModulePINVOKE.SDKVersion_get_SDKVersion(swigCPtr);
    string ret2 = Marshal.PtrToStringBSTR(ret);
    Marshal.FreeBSTR(ret);
    return ret2;
  }

  public elmx_error set_SDKVersion(string a) {
    // A setter failure can come back either as an elmx_error code or as a pending native
    // exception, which is rethrown here.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SDKVersion_set_SDKVersion(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.SDKVersion_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.SDKVersion_reset(swigCPtr);
  }

}

}

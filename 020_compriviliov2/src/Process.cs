/*
 * Wraps a native process object that exposes a Name string and an optional Thickness value. It
 * follows the same ownership rule as the other wrappers: the native object is deleted only when
 * this wrapper owns it, once, on Dispose or finalization.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class Process : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Process(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Process obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Process() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Deletion happens only for a non-zero, owned pointer, and ownership is cleared first so the
      // delete cannot repeat.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_Process(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public Process() : this(CxFModulePINVOKE.new_Process__SWIG_0(), true) {
  }

  public Process(Process ar_rhs) : this(CxFModulePINVOKE.new_Process__SWIG_1(Process.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(Process ar_rhs) {
    CxFModulePINVOKE.Process_swap(swigCPtr, Process.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_Name() {
    // The native call returns a BSTR. It is copied into a managed string and then freed, so the
    // caller holds only the managed copy.
    IntPtr ret = CxFModulePINVOKE.Process_get_Name(swigCPtr);
    string s = Marshal.PtrToStringBSTR(ret);
    Marshal.FreeBSTR(ret);
    return s;
  }

  public elmx_error set_Name(string a) {
    // Passing a string can leave a native error pending, which is thrown here before any error
    // code is returned.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Process_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double get_Thickness() {
    double ret = CxFModulePINVOKE.Process_get_Thickness(swigCPtr);
    return ret;
  }

  public elmx_error set_Thickness(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Process_set_Thickness(swigCPtr, a);
    return ret;
  }

  /// <summary>
  /// Thickness is optional: isset reports whether a value is present and unset_Thickness clears it.
  /// What get_Thickness returns while it is unset is decided in native code.
  /// </summary>
  public bool isset_Thickness() {
    bool ret = CxFModulePINVOKE.Process_isset_Thickness(swigCPtr);
    return ret;
  }

  public void unset_Thickness() {
    CxFModulePINVOKE.Process_unset_Thickness(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.Process_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.Process_reset(swigCPtr);
  }

}

}

/*
 * Wraps a native object with a Name string and a ValueChoice child, using the same ownership-flag
 * lifetime as the other wrappers: Dispose, or the finalizer, deletes the native object only when
 * this wrapper owns it. The ValueChoice accessors return wrappers created with ownership false, so
 * disposing them never deletes the child. Name's string getter copies and then frees the native
 * BSTR.
 */
namespace com.privilio.v3 {
using System;
using System.Runtime.InteropServices;

public class Parameters : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Parameters(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Parameters obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Parameters() {
    Dispose();
  }

  /// <summary>
  /// Deletes only when owned, then zeroes the handle so a second call does nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_Parameters(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Parameters() : this(CxFModulePINVOKE.new_Parameters__SWIG_0(), true) {
  }

  public Parameters(Parameters ar_rhs) : this(CxFModulePINVOKE.new_Parameters__SWIG_1(Parameters.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned clone is owned by the wrapper. A zero pointer yields null.
  /// </summary>
  public virtual Parameters clone() {
    IntPtr cPtr = CxFModulePINVOKE.Parameters_clone(swigCPtr);
    Parameters ret = (cPtr == IntPtr.Zero) ? null : new Parameters(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Ownership of each native object stays with its own wrapper. A pending native exception is
  /// rethrown afterwards.
  /// </summary>
  public void swap(Parameters ar_rhs) {
    CxFModulePINVOKE.Parameters_swap(swigCPtr, Parameters.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_Name() {
    IntPtr ptr = CxFModulePINVOKE.Parameters_get_Name(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Parameters_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned wrapper is non-owning, so disposing it leaves the native object in place.
  /// </summary>
  public ValueChoice get_ValueChoice() {
    ValueChoice ret = new ValueChoice(CxFModulePINVOKE.Parameters_get_ValueChoice__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Passes the handle of a to the native assign and wraps the returned pointer as non-owned. A
  /// recorded exception is thrown before that wrapper is returned.
  /// </summary>
  public ValueChoice assign_ValueChoice(ValueChoice a) {
    ValueChoice ret = new ValueChoice(CxFModulePINVOKE.Parameters_assign_ValueChoice__SWIG_0(swigCPtr, ValueChoice.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.Parameters_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// After Dispose this passes a zero handle to the native reset.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.Parameters_reset(swigCPtr);
  }
}
}

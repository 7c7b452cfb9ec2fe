/*
 * Wraps a native value that holds either a double or a string. getchosen reports which of the two
 * is set, or that neither is, and each typed getter and setter forwards this wrapper's handle to
 * CxFModulePINVOKE. The wrapper frees the native object on Dispose or in the finalizer only when
 * it owns it.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ValueChoice : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ValueChoice(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ValueChoice obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ValueChoice() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // The flag is cleared before the delete so that a second Dispose, for example from the
      // finalizer, cannot free the object again.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ValueChoice(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public ValueChoice() : this(CxFModulePINVOKE.new_ValueChoice__SWIG_0(), true) {
  }

  public ValueChoice(ValueChoice ar_rhs) : this(CxFModulePINVOKE.new_ValueChoice__SWIG_1(ValueChoice.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(ValueChoice ar_rhs) {
    CxFModulePINVOKE.ValueChoice_swap(swigCPtr, ValueChoice.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ValueChoice.elmx_chosen getchosen() {
    // The native int is cast straight to elmx_chosen by value: 0 gives EDouble, 1 gives EString
    // and 2 gives Echoice_not_set.
    ValueChoice.elmx_chosen ret = (ValueChoice.elmx_chosen)CxFModulePINVOKE.ValueChoice_getchosen(swigCPtr);
    return ret;
  }

  public double get_Double() {
    double ret = CxFModulePINVOKE.ValueChoice_get_Double(swigCPtr);
    return ret;
  }

  public elmx_error set_Double(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ValueChoice_set_Double(swigCPtr, a);
    return ret;
  }

  public string get_String() {
    IntPtr cPtr = CxFModulePINVOKE.ValueChoice_get_String(swigCPtr);
    // The BSTR is copied into a managed string and freed here, so the caller owns only the managed
    // copy.
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_String(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ValueChoice_set_String(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Members take the default values 0, 1 and 2, and getchosen maps native results by these values,
  /// so reordering the members would change what each native value means.
  /// </summary>
  public enum elmx_chosen {
    EDouble,
    EString,
    Echoice_not_set
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ValueChoice_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ValueChoice_reset(swigCPtr);
  }

}

}

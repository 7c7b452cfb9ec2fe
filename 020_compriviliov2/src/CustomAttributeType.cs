/*
 * Wraps one native user-defined attribute, a name plus a value choice, and starts its own wrapper
 * chain: it declares swigCMemOwn itself, and its Dispose calls no base. The name crosses as a BSTR
 * that is copied and then freed. The value choice comes back as a non-owning wrapper. The copy
 * constructor, swap and both setters rethrow any native exception pending after the call.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// User defined attributes.
/// </summary>
public class CustomAttributeType : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so subclasses share one ownership flag; when it is true Dispose deletes the native
  /// object, and when it is false Dispose leaves the native object alone.
  /// </summary>
  protected bool swigCMemOwn;
  internal CustomAttributeType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CustomAttributeType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CustomAttributeType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle or a non-owning wrapper skips the delete; either way the handle is then
      // zeroed, so a second call does nothing.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_CustomAttributeType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public CustomAttributeType() : this(CxFModulePINVOKE.new_CustomAttributeType__SWIG_0(), true) {
  }

  public CustomAttributeType(CustomAttributeType ar_rhs) : this(CxFModulePINVOKE.new_CustomAttributeType__SWIG_1(CustomAttributeType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(CustomAttributeType ar_rhs) {
    CxFModulePINVOKE.CustomAttributeType_swap(swigCPtr, CustomAttributeType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_Name() {
    IntPtr p = CxFModulePINVOKE.CustomAttributeType_get_Name(swigCPtr);
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(p);
    // The native BSTR is freed only after its text has been copied.
    System.Runtime.InteropServices.Marshal.FreeBSTR(p);
    return ret;
  }

  public elmx_error set_Name(string ar_value) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomAttributeType_set_Name(swigCPtr, ar_value);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CustomAttributeType_ValueChoice get_ValueChoice() {
    // The wrapper is passed ownership false, so it does not take charge of freeing the native
    // choice held by this attribute.
    CustomAttributeType_ValueChoice ret = new CustomAttributeType_ValueChoice(CxFModulePINVOKE.CustomAttributeType_get_ValueChoice__SWIG_0(swigCPtr), false);
    return ret;
  }

  public CustomAttributeType_ValueChoice assign_ValueChoice(CustomAttributeType_ValueChoice a_value) {
    CustomAttributeType_ValueChoice ret = new CustomAttributeType_ValueChoice(CxFModulePINVOKE.CustomAttributeType_assign_ValueChoice(swigCPtr, CustomAttributeType_ValueChoice.getCPtr(a_value)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.CustomAttributeType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.CustomAttributeType_reset(swigCPtr);
  }

}

}

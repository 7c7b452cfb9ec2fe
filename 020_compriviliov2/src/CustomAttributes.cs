/*
 * Wraps a native container of custom attributes. It hands out the contained CustomAttributeType
 * through non-owning wrappers and accepts replacements through assign. Like CustomAttributeType,
 * it declares its own ownership flag and ends the Dispose chain.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Custom attributes that do not fit in the predefined attributes.
/// </summary>
public class CustomAttributes : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  internal CustomAttributes(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CustomAttributes obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CustomAttributes() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_CustomAttributes(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public CustomAttributes() : this(CxFModulePINVOKE.new_CustomAttributes__SWIG_0(), true) {
  }

  /// <summary>
  /// Native code builds a new object from ar_rhs and the wrapper owns it, so it is deleted when
  /// this wrapper is disposed.
  /// </summary>
  public CustomAttributes(CustomAttributes ar_rhs) : this(CxFModulePINVOKE.new_CustomAttributes__SWIG_1(CustomAttributes.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(CustomAttributes ar_rhs) {
    CxFModulePINVOKE.CustomAttributes_swap(swigCPtr, CustomAttributes.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CustomAttributeType get_CustomAttribute() {
    // CustomAttributeType deletes only when its ownership flag is true, so disposing the returned
    // attribute leaves the container's native data in place.
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.CustomAttributes_get_CustomAttribute__SWIG_0(swigCPtr), false);
    return ret;
  }

  public CustomAttributeType assign_CustomAttribute(CustomAttributeType a_value) {
    // assign passes a_value's handle, with null becoming zero, and wraps the result with ownership
    // false; a native exception flagged during the call is thrown before any wrapper is returned.
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.CustomAttributes_assign_CustomAttribute(swigCPtr, CustomAttributeType.getCPtr(a_value)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.CustomAttributes_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.CustomAttributes_reset(swigCPtr);
  }

}

}

/*
 * Wraps a native measurement object behind a managed IDisposable handle and forwards every call
 * through CxFModulePINVOKE with the stored pointer. Custom attributes and functions are repeated
 * lists, edited by index through get, append, back, insert, delete, clear, assign and size calls.
 * Device and color are single child objects. Child wrappers returned by these calls are created as
 * non-owning, while the public constructors create an owning wrapper whose native object Dispose
 * deletes. marshal and unmarshal move the whole object to or from a file or a memory buffer and
 * report the outcome as an elmx_error code.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class Measurement : IDisposable {
  /// <summary>
  /// Native pointer held in a HandleRef, so this object stays reachable until a P/Invoke call that
  /// uses it returns. Dispose replaces it with a zero handle, and any later call passes that zero
  /// pointer to native code.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object. Wrappers built with false, such as the
  /// children returned by the get_, back_ and assign_ methods, leave the native memory alone.
  /// </summary>
  protected bool swigCMemOwn;

  internal Measurement(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object's pointer into native calls. A null argument becomes a
  /// zero pointer instead of a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(Measurement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path: frees an owned native object if Dispose was never called.
  /// </summary>
  ~Measurement() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // The flag is cleared before the delete, and the lock serialises callers, so a repeated or
        // concurrent Dispose never deletes the same native object twice.
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_Measurement(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // After an explicit Dispose the finalizer has nothing left to do, so it is suppressed.
      GC.SuppressFinalize(this);
    }
  }

  public Measurement() : this(CxFModulePINVOKE.new_Measurement__SWIG_0(), true) {
  }

  /// <summary>
  /// The native side copies ar_rhs. A native error is left pending and thrown here, after this
  /// wrapper already holds whatever pointer came back.
  /// </summary>
  public Measurement(Measurement ar_rhs) : this(CxFModulePINVOKE.new_Measurement__SWIG_1(Measurement.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(Measurement ar_rhs) {
    CxFModulePINVOKE.Measurement_swap(swigCPtr, Measurement.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CustomAttributeType get_CustomAttribute(uint a_index) {
    // The returned wrapper is built with ownership false, so disposing it frees nothing; the
    // native element's lifetime is not tied to that wrapper.
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.Measurement_get_CustomAttribute__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_CustomAttribute() {
    // The error is reported only as an elmx_error code. No pending-exception check is made, unlike
    // the calls that take object or string arguments.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Measurement_append_CustomAttribute(swigCPtr);
    return ret;
  }

  public CustomAttributeType back_CustomAttribute() {
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.Measurement_back_CustomAttribute(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_CustomAttribute(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Measurement_insert_CustomAttribute(swigCPtr, a_index);
    return ret;
  }

  public void delete_CustomAttribute(uint a_index) {
    CxFModulePINVOKE.Measurement_delete_CustomAttribute(swigCPtr, a_index);
  }

  public void clear_CustomAttribute() {
    CxFModulePINVOKE.Measurement_clear_CustomAttribute(swigCPtr);
  }

  public CustomAttributeType assign_CustomAttribute(uint a_index, CustomAttributeType a) {
    // Passes a's pointer for the element at a_index and wraps the pointer the native call returns,
    // without owning it. A native error is thrown as an exception.
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.Measurement_assign_CustomAttribute(swigCPtr, a_index, CustomAttributeType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_CustomAttribute() {
    uint ret = CxFModulePINVOKE.Measurement_size_CustomAttribute(swigCPtr);
    return ret;
  }

  public DeviceType get_Device() {
    DeviceType ret = new DeviceType(CxFModulePINVOKE.Measurement_get_Device__SWIG_0(swigCPtr), false);
    return ret;
  }

  public DeviceType assign_Device(DeviceType a) {
    DeviceType ret = new DeviceType(CxFModulePINVOKE.Measurement_assign_Device(swigCPtr, DeviceType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ColorType get_Color() {
    ColorType ret = new ColorType(CxFModulePINVOKE.Measurement_get_Color__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ColorType assign_Color(ColorType a) {
    ColorType ret = new ColorType(CxFModulePINVOKE.Measurement_assign_Color(swigCPtr, ColorType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public sg_Function get_Function(uint a_index) {
    sg_Function ret = new sg_Function(CxFModulePINVOKE.Measurement_get_Function__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_Function() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Measurement_append_Function(swigCPtr);
    return ret;
  }

  public sg_Function back_Function() {
    sg_Function ret = new sg_Function(CxFModulePINVOKE.Measurement_back_Function(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_Function(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Measurement_insert_Function(swigCPtr, a_index);
    return ret;
  }

  public void delete_Function(uint a_index) {
    CxFModulePINVOKE.Measurement_delete_Function(swigCPtr, a_index);
  }

  public void clear_Function() {
    CxFModulePINVOKE.Measurement_clear_Function(swigCPtr);
  }

  public sg_Function assign_Function(uint a_index, sg_Function a) {
    sg_Function ret = new sg_Function(CxFModulePINVOKE.Measurement_assign_Function(swigCPtr, a_index, sg_Function.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_Function() {
    uint ret = CxFModulePINVOKE.Measurement_size_Function(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.Measurement_is_occurs_ok(swigCPtr);
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Measurement_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Measurement_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    // Memory overload: the buffer is passed as a string together with its length in a_memory_size.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Measurement_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.Measurement_reset(swigCPtr);
  }

}

}

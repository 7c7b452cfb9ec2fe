/*
 * Wraps a native boolean device polarization element and is the root of its own hierarchy,
 * declaring swigCMemOwn and a virtual Dispose that subclasses can override. The value is read with
 * get_DevicePolarization and written with set_DevicePolarization, which reports an elmx_error.
 * Construction, copying, swapping and disposal follow the same ownership scheme as the other
 * wrappers.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class DevicePolarization : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// This is true only when this wrapper must free the native object, and it is protected so that
  /// derived wrappers can clear it before deleting.
  /// </summary>
  protected bool swigCMemOwn;

  internal DevicePolarization(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DevicePolarization obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DevicePolarization() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // The flag is cleared before the delete, so a later finalizer run or a repeated call skips
      // it.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_DevicePolarization(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public DevicePolarization() : this(CxFModulePINVOKE.new_DevicePolarization__SWIG_0(), true) {
  }

  public DevicePolarization(DevicePolarization ar_rhs) : this(CxFModulePINVOKE.new_DevicePolarization__SWIG_1(DevicePolarization.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(DevicePolarization ar_rhs) {
    CxFModulePINVOKE.DevicePolarization_swap(swigCPtr, DevicePolarization.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void setnil_DevicePolarization() {
    CxFModulePINVOKE.DevicePolarization_setnil_DevicePolarization(swigCPtr);
  }

  public bool isnil_DevicePolarization() {
    bool ret = CxFModulePINVOKE.DevicePolarization_isnil_DevicePolarization(swigCPtr);
    return ret;
  }

  public bool get_DevicePolarization() {
    bool ret = CxFModulePINVOKE.DevicePolarization_get_DevicePolarization(swigCPtr);
    return ret;
  }

  public elmx_error set_DevicePolarization(bool a) {
    // No pending exception is checked here, unlike the copy constructor and swap.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DevicePolarization_set_DevicePolarization(swigCPtr, a);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.DevicePolarization_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.DevicePolarization_reset(swigCPtr);
  }

}

}

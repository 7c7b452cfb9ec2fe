/*
 * Wraps a native device filter element. On top of the lifetime handling shared with
 * DeviceFilterType, it can be swapped with another instance, marked nil and tested for nil,
 * checked with is_occurs_ok, and reset. Each call forwards this wrapper's own pointer, not the
 * upcast one held by the base.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

public class DeviceFilter : DeviceFilterType {
  private HandleRef swigCPtr;

  internal DeviceFilter(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.DeviceFilterUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }


  internal static HandleRef getCPtr(DeviceFilter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeviceFilter() {
    Dispose();
  }

  /// <summary>
  /// Deletes through this type's native routine and clears ownership first, so the chained
  /// base.Dispose only zeroes the base handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_DeviceFilter(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }


  //**************************** begin: construction ****************************
  public DeviceFilter() : this(CxFModulePINVOKE.new_DeviceFilter__SWIG_0(), true) {
  }
  public DeviceFilter(DeviceFilter ar_rhs) : this(CxFModulePINVOKE.new_DeviceFilter__SWIG_1(DeviceFilter.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }
	//*****************************  end: construction ****************************


  public void swap(DeviceFilter ar_rhs) {
    // A null argument becomes a zero pointer, and any exception the native swap left pending is
    // rethrown.
    CxFModulePINVOKE.DeviceFilter_swap(swigCPtr, DeviceFilter.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This and isnil_DeviceFilter form a pair: this one marks the element nil on the native side,
  /// and isnil_DeviceFilter reports that state.
  /// </summary>
  public void setnil_DeviceFilter() {
    CxFModulePINVOKE.DeviceFilter_setnil_DeviceFilter(swigCPtr);
  }

  public bool isnil_DeviceFilter() {
    bool ret = CxFModulePINVOKE.DeviceFilter_isnil_DeviceFilter(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.DeviceFilter_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.DeviceFilter_reset(swigCPtr);
  }

}

}

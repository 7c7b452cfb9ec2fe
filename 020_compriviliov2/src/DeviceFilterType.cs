/*
 * Wraps a native device filter record with two text attributes. One is a custom-or-partial value
 * that can be tested and unset. The other is a filter type that can also be read or written as an
 * enum. Being a root wrapper, it declares the ownership flag as protected and Dispose as virtual,
 * so derived wrappers can clear the flag and chain to it.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class DeviceFilterType : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper created or copied its native object; the internal constructor
  /// takes the value from its caller.
  /// </summary>
  protected bool swigCMemOwn;

  internal DeviceFilterType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle instead of throwing, so callers can pass null straight to
  /// native calls.
  /// </summary>
  internal static HandleRef getCPtr(DeviceFilterType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeviceFilterType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Deletes only when a native object exists and is owned; clearing the flag first means a
      // second call only resets the handle.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_DeviceFilterType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public DeviceFilterType() : this(CxFModulePINVOKE.new_DeviceFilterType__SWIG_0(), true) {
  }

  /// <summary>
  /// The new native copy is owned by this wrapper, and any native error raised while copying is
  /// rethrown here.
  /// </summary>
  public DeviceFilterType(DeviceFilterType ar_rhs) : this(CxFModulePINVOKE.new_DeviceFilterType__SWIG_1(DeviceFilterType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(DeviceFilterType ar_rhs) {
    CxFModulePINVOKE.DeviceFilterType_swap(swigCPtr, DeviceFilterType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_CustomOrPartial() {
    IntPtr r = CxFModulePINVOKE.DeviceFilterType_get_CustomOrPartial(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(r);
    // Freed right after the copy above, so the returned string does not depend on native memory.
    Marshal.FreeBSTR(r);
    return ret;
  }

  public elmx_error set_CustomOrPartial(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceFilterType_set_CustomOrPartial(swigCPtr, a);
    // Failures can arrive two ways: as a thrown pending exception or as the returned error code.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_CustomOrPartial() {
    bool ret = CxFModulePINVOKE.DeviceFilterType_isset_CustomOrPartial(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Only this attribute offers isset and unset; the filter type below offers an enum view instead.
  /// </summary>
  public void unset_CustomOrPartial() {
    CxFModulePINVOKE.DeviceFilterType_unset_CustomOrPartial(swigCPtr);
  }

  public string get_DeviceFilterType() {
    IntPtr r = CxFModulePINVOKE.DeviceFilterType_get_DeviceFilterType(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(r);
    Marshal.FreeBSTR(r);
    return ret;
  }

  public elmx_error set_DeviceFilterType(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceFilterType_set_DeviceFilterType(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Eenum_DeviceFilterType getenum_DeviceFilterType() {
    // Native integers outside the enum members are cast through unchanged, and 0 means the value
    // is unknown.
    Eenum_DeviceFilterType ret = (Eenum_DeviceFilterType)CxFModulePINVOKE.DeviceFilterType_getenum_DeviceFilterType(swigCPtr);
    return ret;
  }

  public bool setenum_DeviceFilterType(Eenum_DeviceFilterType a_set) {
    bool ret = CxFModulePINVOKE.DeviceFilterType_setenum_DeviceFilterType(swigCPtr, (int)a_set);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.DeviceFilterType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.DeviceFilterType_reset(swigCPtr);
  }


  /// <summary>
  /// Members 1 to 5 name the filter settings, and 0 marks an unknown one.
  /// </summary>
  public enum Eenum_DeviceFilterType {
    EDeviceFilterType_unknown = 0,
    EDeviceFilterType__Filter_None = 1,
    EDeviceFilterType__Filter_UVExcluded = 2,
    EDeviceFilterType__Filter_UVD65 = 3,
    EDeviceFilterType__Filter_Partial = 4,
    EDeviceFilterType__Filter_Custom = 5
  }

}

}

/*
 * Wraps a native device record behind a HandleRef and forwards each member to a CxFModulePINVOKE
 * entry point, passing the stored pointer as the first argument. Text fields come back as BSTRs
 * that are copied into managed strings and freed at once. Child records and list elements come
 * back as non-owning wrappers around the pointer the native call returned. Changes report through
 * elmx_error, bool or nothing. Objects made by the public constructors own their native record and
 * delete it in Dispose or the finalizer, while wrappers built with cMemoryOwn false never delete
 * it.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v2 {

public class DeviceType : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. HandleRef keeps the wrapper reachable until a native
  /// call that received it returns. It is set to a zero handle once Dispose has run.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native record. It is protected so subclasses can read
  /// and clear the same flag.
  /// </summary>
  protected bool swigCMemOwn;

  internal DeviceType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls. A null argument becomes a zero pointer
  /// instead of throwing NullReferenceException, so the native entry point decides what happens
  /// with it.
  /// </summary>
  internal static HandleRef getCPtr(DeviceType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeviceType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Deletes only when there is a pointer and this wrapper owns it. Borrowed wrappers returned
      // by the getters skip the delete and only drop their handle.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // The flag is cleared before the native delete. A second Dispose, or the finalizer after
        // an explicit Dispose, then finds nothing to delete.
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_DeviceType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // Once disposal has run, the finalizer is suppressed so it does not call Dispose again.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a fresh native record and takes ownership of it.
  /// </summary>
  public DeviceType() : this(CxFModulePINVOKE.new_DeviceType__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies the native record behind ar_rhs into a new owned one; a null ar_rhs sends a zero
  /// pointer. An exception that the native layer left pending is rethrown after the copy call.
  /// </summary>
  public DeviceType(DeviceType ar_rhs) : this(CxFModulePINVOKE.new_DeviceType__SWIG_1(DeviceType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Exchanges native contents with ar_rhs. Both managed wrappers keep their own pointer fields and
  /// ownership flags.
  /// </summary>
  public void swap(DeviceType ar_rhs) {
    CxFModulePINVOKE.DeviceType_swap(swigCPtr, DeviceType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CustomAttributeType get_CustomAttribute(uint a_index) {
    // The wrapper is created with ownership false, so disposing it only clears its handle and
    // never deletes the element.
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.DeviceType_get_CustomAttribute__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_CustomAttribute() {
    // The native int result is cast straight to elmx_error, so the enum values must line up with
    // the native codes.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceType_append_CustomAttribute(swigCPtr);
    return ret;
  }

  public CustomAttributeType back_CustomAttribute() {
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.DeviceType_back_CustomAttribute(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_CustomAttribute(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceType_insert_CustomAttribute(swigCPtr, a_index);
    return ret;
  }

  /// <summary>
  /// Returns nothing, so the caller gets no status back from this removal.
  /// </summary>
  public void delete_CustomAttribute(uint a_index) {
    CxFModulePINVOKE.DeviceType_delete_CustomAttribute(swigCPtr, a_index);
  }

  public void clear_CustomAttribute() {
    CxFModulePINVOKE.DeviceType_clear_CustomAttribute(swigCPtr);
  }

  public CustomAttributeType assign_CustomAttribute(uint a_index, CustomAttributeType a) {
    // The native pointer of a is passed in, where null becomes zero. The result is wrapped without
    // ownership, like the one from get_CustomAttribute.
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.DeviceType_assign_CustomAttribute(swigCPtr, a_index, CustomAttributeType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The count is read from the native list on every call; nothing is cached on the managed side.
  /// </summary>
  public uint size_CustomAttribute() {
    uint ret = CxFModulePINVOKE.DeviceType_size_CustomAttribute(swigCPtr);
    return ret;
  }

  public string get_Manufacturer() {
    IntPtr cPtr = CxFModulePINVOKE.DeviceType_get_Manufacturer(swigCPtr);
    // PtrToStringBSTR copies the text into a managed string, so the BSTR can be freed on the next
    // line and the caller keeps an independent copy.
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_Manufacturer(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceType_set_Manufacturer(swigCPtr, a);
    // An exception that the native call left pending is rethrown instead of returning the status
    // code.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_Model() {
    IntPtr cPtr = CxFModulePINVOKE.DeviceType_get_Model(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_Model(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceType_set_Model(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_SerialNumber() {
    IntPtr cPtr = CxFModulePINVOKE.DeviceType_get_SerialNumber(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_SerialNumber(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceType_set_SerialNumber(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_DeviceClass() {
    IntPtr cPtr = CxFModulePINVOKE.DeviceType_get_DeviceClass(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_DeviceClass(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceType_set_DeviceClass(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DeviceType.Eenum_DeviceClass getenum_DeviceClass() {
    // The cast from int does not validate, so a native value outside 0 to 3 yields an undeclared
    // Eenum_DeviceClass value rather than an error.
    DeviceType.Eenum_DeviceClass ret = (DeviceType.Eenum_DeviceClass)CxFModulePINVOKE.DeviceType_getenum_DeviceClass(swigCPtr);
    return ret;
  }

  public bool setenum_DeviceClass(DeviceType.Eenum_DeviceClass a_set) {
    // The enum goes to native code as its int value, and the native bool is returned unchanged.
    bool ret = CxFModulePINVOKE.DeviceType_setenum_DeviceClass(swigCPtr, (int)a_set);
    return ret;
  }

  public bool isset_DeviceClass() {
    bool ret = CxFModulePINVOKE.DeviceType_isset_DeviceClass(swigCPtr);
    return ret;
  }

  public void unset_DeviceClass() {
    CxFModulePINVOKE.DeviceType_unset_DeviceClass(swigCPtr);
  }

  public string get_FirmwareVersion() {
    IntPtr cPtr = CxFModulePINVOKE.DeviceType_get_FirmwareVersion(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_FirmwareVersion(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceType_set_FirmwareVersion(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_FirmwareVersion() {
    bool ret = CxFModulePINVOKE.DeviceType_isset_FirmwareVersion(swigCPtr);
    return ret;
  }

  public void unset_FirmwareVersion() {
    CxFModulePINVOKE.DeviceType_unset_FirmwareVersion(swigCPtr);
  }

  public string get_BootFirmwareVersion() {
    IntPtr cPtr = CxFModulePINVOKE.DeviceType_get_BootFirmwareVersion(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_BootFirmwareVersion(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceType_set_BootFirmwareVersion(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_BootFirmwareVersion() {
    bool ret = CxFModulePINVOKE.DeviceType_isset_BootFirmwareVersion(swigCPtr);
    return ret;
  }

  public void unset_BootFirmwareVersion() {
    CxFModulePINVOKE.DeviceType_unset_BootFirmwareVersion(swigCPtr);
  }

  public CalibrationStateType get_CalibrationState() {
    // Non-owning wrapper like the other child getters: disposing it never deletes the native
    // calibration state.
    CalibrationStateType ret = new CalibrationStateType(CxFModulePINVOKE.DeviceType_get_CalibrationState__SWIG_0(swigCPtr), false);
    return ret;
  }

  public CalibrationStateType assign_CalibrationState(CalibrationStateType a) {
    // Sends the native pointer of a, or zero for null. It wraps whatever pointer comes back
    // without ownership, then rethrows any pending native exception.
    CalibrationStateType ret = new CalibrationStateType(CxFModulePINVOKE.DeviceType_assign_CalibrationState(swigCPtr, CalibrationStateType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_CalibrationState() {
    bool ret = CxFModulePINVOKE.DeviceType_isset_CalibrationState(swigCPtr);
    return ret;
  }

  public void unset_CalibrationState() {
    CxFModulePINVOKE.DeviceType_unset_CalibrationState(swigCPtr);
  }

  public DeviceSettings get_DeviceSettings() {
    // Non-owning wrapper over the returned settings pointer; its Dispose only clears the handle.
    DeviceSettings ret = new DeviceSettings(CxFModulePINVOKE.DeviceType_get_DeviceSettings__SWIG_0(swigCPtr), false);
    return ret;
  }

  public DeviceSettings assign_DeviceSettings(DeviceSettings a) {
    DeviceSettings ret = new DeviceSettings(CxFModulePINVOKE.DeviceType_assign_DeviceSettings(swigCPtr, DeviceSettings.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_DeviceSettings() {
    bool ret = CxFModulePINVOKE.DeviceType_isset_DeviceSettings(swigCPtr);
    return ret;
  }

  public void unset_DeviceSettings() {
    CxFModulePINVOKE.DeviceType_unset_DeviceSettings(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.DeviceType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.DeviceType_reset(swigCPtr);
  }

  /// <summary>
  /// The numbers cross the native boundary as int in both directions, so they must stay exactly as
  /// declared here.
  /// </summary>
  public enum Eenum_DeviceClass {
    EDeviceClass_unknown = 0,
    EDeviceClass__DeviceClass_Spot = 1,
    EDeviceClass__DeviceClass_Scanning = 2,
    EDeviceClass__DeviceClass_Other = 3
  }

}

}

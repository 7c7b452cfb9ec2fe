/*
 * Holds a native set of device settings, made of a list of custom attributes and several optional
 * fields. The list is changed through index-based calls (append, insert, delete, clear, assign)
 * and read through get, back and size. Each optional field comes with isset and unset, so a caller
 * can tell a value from its absence. Nested records come back as borrowed wrappers that never
 * delete their native object, while the DeviceSettings wrapper frees its own object on Dispose
 * when it owns it.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;

public class DeviceSettings : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DeviceSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DeviceSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeviceSettings() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only when this wrapper owns it, then zeroes the handle, so borrowed
  /// wrappers and repeat calls make no native delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_DeviceSettings(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public DeviceSettings() : this(CxFModulePINVOKE.new_DeviceSettings__SWIG_0(), true) {
  }

  public DeviceSettings(DeviceSettings ar_rhs) : this(CxFModulePINVOKE.new_DeviceSettings__SWIG_1(DeviceSettings.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(DeviceSettings ar_rhs) {
    CxFModulePINVOKE.DeviceSettings_swap(swigCPtr, DeviceSettings.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CustomAttributeType get_CustomAttribute(uint a_index) {
    // The returned wrapper is built with ownership false, so disposing or finalizing it never
    // deletes the native element it points at.
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.DeviceSettings_get_CustomAttribute__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// Returns only a status code, not the new element, so the caller must fetch the element through
  /// one of the getters afterwards.
  /// </summary>
  public elmx_error append_CustomAttribute() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceSettings_append_CustomAttribute(swigCPtr);
    return ret;
  }

  public CustomAttributeType back_CustomAttribute() {
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.DeviceSettings_back_CustomAttribute(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_CustomAttribute(uint a_index) {
    // a_index is unsigned, so a negative position cannot be passed. Insert reports its outcome as
    // elmx_error, while delete_CustomAttribute returns nothing.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceSettings_insert_CustomAttribute(swigCPtr, a_index);
    return ret;
  }

  public void delete_CustomAttribute(uint a_index) {
    CxFModulePINVOKE.DeviceSettings_delete_CustomAttribute(swigCPtr, a_index);
  }

  public void clear_CustomAttribute() {
    CxFModulePINVOKE.DeviceSettings_clear_CustomAttribute(swigCPtr);
  }

  public CustomAttributeType assign_CustomAttribute(uint a_index, CustomAttributeType a) {
    // Passes the native pointer of a, so a null a becomes a zero handle. The returned borrowed
    // wrapper points at whatever element native code hands back, and a pending native exception is
    // rethrown before the wrapper is returned.
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.DeviceSettings_assign_CustomAttribute(swigCPtr, a_index, CustomAttributeType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The count is unsigned, so in unchecked code size_CustomAttribute() - 1 on a count of 0 wraps
  /// around to uint.MaxValue.
  /// </summary>
  public uint size_CustomAttribute() {
    uint ret = CxFModulePINVOKE.DeviceSettings_size_CustomAttribute(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Aperture, LensPosition, GlassCompensation and NetProfiler follow one pattern: get reads the
  /// value, set returns elmx_error, isset tells whether a value is present and unset removes it.
  /// </summary>
  public uint get_Aperture() {
    uint ret = CxFModulePINVOKE.DeviceSettings_get_Aperture(swigCPtr);
    return ret;
  }

  public elmx_error set_Aperture(uint a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceSettings_set_Aperture(swigCPtr, a);
    return ret;
  }

  public bool isset_Aperture() {
    bool ret = CxFModulePINVOKE.DeviceSettings_isset_Aperture(swigCPtr);
    return ret;
  }

  public void unset_Aperture() {
    CxFModulePINVOKE.DeviceSettings_unset_Aperture(swigCPtr);
  }

  /// <summary>
  /// The position is a signed int, unlike the unsigned Aperture, so negative positions can be
  /// passed.
  /// </summary>
  public int get_LensPosition() {
    int ret = CxFModulePINVOKE.DeviceSettings_get_LensPosition(swigCPtr);
    return ret;
  }

  public elmx_error set_LensPosition(int a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceSettings_set_LensPosition(swigCPtr, a);
    return ret;
  }

  public bool isset_LensPosition() {
    bool ret = CxFModulePINVOKE.DeviceSettings_isset_LensPosition(swigCPtr);
    return ret;
  }

  public void unset_LensPosition() {
    CxFModulePINVOKE.DeviceSettings_unset_LensPosition(swigCPtr);
  }

  public bool get_GlassCompensation() {
    bool ret = CxFModulePINVOKE.DeviceSettings_get_GlassCompensation(swigCPtr);
    return ret;
  }

  public elmx_error set_GlassCompensation(bool a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceSettings_set_GlassCompensation(swigCPtr, a);
    return ret;
  }

  public bool isset_GlassCompensation() {
    bool ret = CxFModulePINVOKE.DeviceSettings_isset_GlassCompensation(swigCPtr);
    return ret;
  }

  public void unset_GlassCompensation() {
    CxFModulePINVOKE.DeviceSettings_unset_GlassCompensation(swigCPtr);
  }

  public GlossCompensation get_GlossCompensation() {
    // Returns a borrowed wrapper with ownership false. From managed code, assign_GlossCompensation
    // replaces this nested record, while isset and unset manage whether it is present.
    GlossCompensation ret = new GlossCompensation(CxFModulePINVOKE.DeviceSettings_get_GlossCompensation__SWIG_0(swigCPtr), false);
    return ret;
  }

  public GlossCompensation assign_GlossCompensation(GlossCompensation a) {
    GlossCompensation ret = new GlossCompensation(CxFModulePINVOKE.DeviceSettings_assign_GlossCompensation(swigCPtr, GlossCompensation.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_GlossCompensation() {
    bool ret = CxFModulePINVOKE.DeviceSettings_isset_GlossCompensation(swigCPtr);
    return ret;
  }

  public void unset_GlossCompensation() {
    CxFModulePINVOKE.DeviceSettings_unset_GlossCompensation(swigCPtr);
  }

  public Averaging get_Averaging() {
    Averaging ret = new Averaging(CxFModulePINVOKE.DeviceSettings_get_Averaging__SWIG_0(swigCPtr), false);
    return ret;
  }

  public Averaging assign_Averaging(Averaging a) {
    // Uses the same borrowed-wrapper pattern as assign_GlossCompensation, including the rethrow of
    // a pending native exception.
    Averaging ret = new Averaging(CxFModulePINVOKE.DeviceSettings_assign_Averaging(swigCPtr, Averaging.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Averaging() {
    bool ret = CxFModulePINVOKE.DeviceSettings_isset_Averaging(swigCPtr);
    return ret;
  }

  public void unset_Averaging() {
    CxFModulePINVOKE.DeviceSettings_unset_Averaging(swigCPtr);
  }

  public bool get_NetProfiler() {
    bool ret = CxFModulePINVOKE.DeviceSettings_get_NetProfiler(swigCPtr);
    return ret;
  }

  public elmx_error set_NetProfiler(bool a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceSettings_set_NetProfiler(swigCPtr, a);
    return ret;
  }

  public bool isset_NetProfiler() {
    bool ret = CxFModulePINVOKE.DeviceSettings_isset_NetProfiler(swigCPtr);
    return ret;
  }

  public void unset_NetProfiler() {
    CxFModulePINVOKE.DeviceSettings_unset_NetProfiler(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.DeviceSettings_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.DeviceSettings_reset(swigCPtr);
  }

}

}

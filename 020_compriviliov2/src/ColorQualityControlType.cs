/*
 * Exposes a native quality-control record to C# as a handle plus per-field calls into
 * CxFModulePINVOKE. Name, Description, UniqueID and Comments are optional strings with
 * get/set/isset/unset calls. CustomAttribute, StandardAndMeasurement and Tolerance are indexed
 * lists whose elements are created natively and returned as non-owning wrappers. ChangeHistory is
 * a list of caller-supplied c_datetime values, and PhysicalSample is a single nested element.
 * Setters, appends and inserts return elmx_error, and calls that pass strings or other wrappers
 * rethrow any native pending exception right after the call.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ColorQualityControlType : IDisposable {
  /// <summary>
  /// Native pointer held in a HandleRef, so the garbage collector keeps this wrapper alive until
  /// each platform call that receives it has returned.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When false, as for wrappers built with cMemoryOwn false, Dispose never calls the native delete
  /// for this object.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Internal, so only code in this assembly can wrap an existing native pointer; cMemoryOwn
  /// decides whether this wrapper takes over deleting it.
  /// </summary>
  internal ColorQualityControlType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so passing a null wrapper into a native call hands it a null
  /// pointer instead of throwing in C#.
  /// </summary>
  internal static HandleRef getCPtr(ColorQualityControlType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorQualityControlType() {
    Dispose();
  }

  /// <summary>
  /// The lock stops an explicit Dispose and the finalizer thread from both reaching the native
  /// delete. The handle is zeroed whether or not it was owned, so any later call on this wrapper
  /// passes a null pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorQualityControlType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public ColorQualityControlType() : this(CxFModulePINVOKE.new_ColorQualityControlType__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds an owned native copy of ar_rhs. A null ar_rhs reaches native code as a null pointer,
  /// and any error raised there is rethrown after the wrapper is constructed.
  /// </summary>
  public ColorQualityControlType(ColorQualityControlType ar_rhs) : this(CxFModulePINVOKE.new_ColorQualityControlType__SWIG_1(ColorQualityControlType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the native contents are exchanged; both managed wrappers keep their own handles and
  /// ownership flags.
  /// </summary>
  public void swap(ColorQualityControlType ar_rhs) {
    CxFModulePINVOKE.ColorQualityControlType_swap(swigCPtr, ColorQualityControlType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native getter hands back a BSTR, which is copied into a managed string before FreeBSTR
  /// releases it. Swapping those two steps would read freed memory.
  /// </summary>
  public string get_Name() {
    IntPtr cPtr = CxFModulePINVOKE.ColorQualityControlType_get_Name(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  /// <summary>
  /// The store status comes back as elmx_error; a managed exception is thrown only if native code
  /// left one pending during the call.
  /// </summary>
  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorQualityControlType_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Together with unset_Name, this lets a caller tell an absent optional field apart from one that
  /// holds a value.
  /// </summary>
  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorQualityControlType_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ColorQualityControlType_unset_Name(swigCPtr);
  }

  public string get_Description() {
    IntPtr cPtr = CxFModulePINVOKE.ColorQualityControlType_get_Description(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_Description(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorQualityControlType_set_Description(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Description() {
    bool ret = CxFModulePINVOKE.ColorQualityControlType_isset_Description(swigCPtr);
    return ret;
  }

  public void unset_Description() {
    CxFModulePINVOKE.ColorQualityControlType_unset_Description(swigCPtr);
  }

  public string get_UniqueID() {
    IntPtr cPtr = CxFModulePINVOKE.ColorQualityControlType_get_UniqueID(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_UniqueID(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorQualityControlType_set_UniqueID(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_UniqueID() {
    bool ret = CxFModulePINVOKE.ColorQualityControlType_isset_UniqueID(swigCPtr);
    return ret;
  }

  public void unset_UniqueID() {
    CxFModulePINVOKE.ColorQualityControlType_unset_UniqueID(swigCPtr);
  }

  public string get_Comments() {
    IntPtr cPtr = CxFModulePINVOKE.ColorQualityControlType_get_Comments(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_Comments(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorQualityControlType_set_Comments(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Comments() {
    bool ret = CxFModulePINVOKE.ColorQualityControlType_isset_Comments(swigCPtr);
    return ret;
  }

  public void unset_Comments() {
    CxFModulePINVOKE.ColorQualityControlType_unset_Comments(swigCPtr);
  }

  /// <summary>
  /// The element wrapper is created with ownership false, so disposing it never deletes the
  /// element. It holds no reference to this object, so it does not keep the parent alive.
  /// </summary>
  public CustomAttributeType get_CustomAttribute(uint a_index) {
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.ColorQualityControlType_get_CustomAttribute__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// Append takes no value, so the new element's fields are filled afterwards through a wrapper
  /// obtained by back_CustomAttribute or get_CustomAttribute.
  /// </summary>
  public elmx_error append_CustomAttribute() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorQualityControlType_append_CustomAttribute(swigCPtr);
    return ret;
  }

  public CustomAttributeType back_CustomAttribute() {
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.ColorQualityControlType_back_CustomAttribute(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// a_index is a uint, so a negative position cannot be passed without a cast, and (uint)-1
  /// arrives natively as 4294967295. No range check is done on this side.
  /// </summary>
  public elmx_error insert_CustomAttribute(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorQualityControlType_insert_CustomAttribute(swigCPtr, a_index);
    return ret;
  }

  /// <summary>
  /// Unlike append and insert, delete and clear return nothing, so no status is available for them.
  /// </summary>
  public void delete_CustomAttribute(uint a_index) {
    CxFModulePINVOKE.ColorQualityControlType_delete_CustomAttribute(swigCPtr, a_index);
  }

  public void clear_CustomAttribute() {
    CxFModulePINVOKE.ColorQualityControlType_clear_CustomAttribute(swigCPtr);
  }

  /// <summary>
  /// Passes a and the slot index to native code and wraps the returned pointer without ownership. A
  /// null a is sent as a null pointer, and a native error is rethrown.
  /// </summary>
  public CustomAttributeType assign_CustomAttribute(uint a_index, CustomAttributeType a) {
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.ColorQualityControlType_assign_CustomAttribute(swigCPtr, a_index, CustomAttributeType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The count is a uint, so an empty list gives 0. A loop written as i &lt; size runs zero times,
  /// whereas size - 1 would wrap to 4294967295.
  /// </summary>
  public uint size_CustomAttribute() {
    uint ret = CxFModulePINVOKE.ColorQualityControlType_size_CustomAttribute(swigCPtr);
    return ret;
  }

  /// <summary>
  /// ChangeHistory takes its values from the caller: set, append and insert all receive a
  /// c_datetime, and there is no back_ or assign_ accessor. The returned c_datetime does not own
  /// its native object.
  /// </summary>
  public c_datetime get_ChangeHistory(uint a_index) {
    c_datetime ret = new c_datetime(CxFModulePINVOKE.ColorQualityControlType_get_ChangeHistory(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error set_ChangeHistory(uint a_index, c_datetime a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorQualityControlType_set_ChangeHistory(swigCPtr, a_index, c_datetime.getCPtr(a));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error append_ChangeHistory(c_datetime a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorQualityControlType_append_ChangeHistory(swigCPtr, c_datetime.getCPtr(a));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error insert_ChangeHistory(uint a_index, c_datetime a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorQualityControlType_insert_ChangeHistory(swigCPtr, a_index, c_datetime.getCPtr(a));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void delete_ChangeHistory(uint a_index) {
    CxFModulePINVOKE.ColorQualityControlType_delete_ChangeHistory(swigCPtr, a_index);
  }

  public void clear_ChangeHistory() {
    CxFModulePINVOKE.ColorQualityControlType_clear_ChangeHistory(swigCPtr);
  }

  public uint size_ChangeHistory() {
    uint ret = CxFModulePINVOKE.ColorQualityControlType_size_ChangeHistory(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Follows the same list pattern as CustomAttribute: native append, access by index through
  /// non-owning wrappers, and uint sizes.
  /// </summary>
  public StandardAndMeasurementType get_StandardAndMeasurement(uint a_index) {
    StandardAndMeasurementType ret = new StandardAndMeasurementType(CxFModulePINVOKE.ColorQualityControlType_get_StandardAndMeasurement__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_StandardAndMeasurement() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorQualityControlType_append_StandardAndMeasurement(swigCPtr);
    return ret;
  }

  public StandardAndMeasurementType back_StandardAndMeasurement() {
    StandardAndMeasurementType ret = new StandardAndMeasurementType(CxFModulePINVOKE.ColorQualityControlType_back_StandardAndMeasurement(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_StandardAndMeasurement(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorQualityControlType_insert_StandardAndMeasurement(swigCPtr, a_index);
    return ret;
  }

  public void delete_StandardAndMeasurement(uint a_index) {
    CxFModulePINVOKE.ColorQualityControlType_delete_StandardAndMeasurement(swigCPtr, a_index);
  }

  public void clear_StandardAndMeasurement() {
    CxFModulePINVOKE.ColorQualityControlType_clear_StandardAndMeasurement(swigCPtr);
  }

  public StandardAndMeasurementType assign_StandardAndMeasurement(uint a_index, StandardAndMeasurementType a) {
    StandardAndMeasurementType ret = new StandardAndMeasurementType(CxFModulePINVOKE.ColorQualityControlType_assign_StandardAndMeasurement(swigCPtr, a_index, StandardAndMeasurementType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_StandardAndMeasurement() {
    uint ret = CxFModulePINVOKE.ColorQualityControlType_size_StandardAndMeasurement(swigCPtr);
    return ret;
  }

  /// <summary>
  /// PhysicalSample is a single nested element, so get and assign take no index, and the wrapper
  /// returned here does not own the element.
  /// </summary>
  public PhysicalSampleType get_PhysicalSample() {
    PhysicalSampleType ret = new PhysicalSampleType(CxFModulePINVOKE.ColorQualityControlType_get_PhysicalSample__SWIG_0(swigCPtr), false);
    return ret;
  }

  public PhysicalSampleType assign_PhysicalSample(PhysicalSampleType a) {
    PhysicalSampleType ret = new PhysicalSampleType(CxFModulePINVOKE.ColorQualityControlType_assign_PhysicalSample(swigCPtr, PhysicalSampleType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ToleranceType get_Tolerance(uint a_index) {
    ToleranceType ret = new ToleranceType(CxFModulePINVOKE.ColorQualityControlType_get_Tolerance__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_Tolerance() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorQualityControlType_append_Tolerance(swigCPtr);
    return ret;
  }

  public ToleranceType back_Tolerance() {
    ToleranceType ret = new ToleranceType(CxFModulePINVOKE.ColorQualityControlType_back_Tolerance(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_Tolerance(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorQualityControlType_insert_Tolerance(swigCPtr, a_index);
    return ret;
  }

  public void delete_Tolerance(uint a_index) {
    CxFModulePINVOKE.ColorQualityControlType_delete_Tolerance(swigCPtr, a_index);
  }

  public void clear_Tolerance() {
    CxFModulePINVOKE.ColorQualityControlType_clear_Tolerance(swigCPtr);
  }

  public ToleranceType assign_Tolerance(uint a_index, ToleranceType a) {
    ToleranceType ret = new ToleranceType(CxFModulePINVOKE.ColorQualityControlType_assign_Tolerance(swigCPtr, a_index, ToleranceType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_Tolerance() {
    uint ret = CxFModulePINVOKE.ColorQualityControlType_size_Tolerance(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorQualityControlType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorQualityControlType_reset(swigCPtr);
  }
}

}

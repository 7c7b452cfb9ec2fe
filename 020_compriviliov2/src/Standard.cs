/*
 * Wraps a native Standard record holding a custom-attribute list, a device, a color and a
 * tolerance list, and reads or writes it from a file or from memory. The two lists are reached by
 * uint index through get, insert, delete and assign calls, with size, append, back and clear
 * alongside. Getters for list elements and sub-objects return non-owning wrappers that never free
 * native memory; the Standard wrapper owns and deletes its native object when built through a
 * public constructor. A nil flag can be set and queried on the record as a whole.
 */
namespace com.privilio.v2 {
public class Standard : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native record; public constructors always set it.
  /// </summary>
  protected bool swigCMemOwn;

  internal Standard(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Standard obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~Standard() {
    Dispose();
  }

  /// <summary>
  /// Deletes only an owned, non-zero handle, then zeroes it so later calls pass a null pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_Standard(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
    }
  }

  public Standard() : this(CxFModulePINVOKE.new_Standard__SWIG_0(), true) {
  }

  public Standard(Standard ar_rhs) : this(CxFModulePINVOKE.new_Standard__SWIG_1(Standard.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(Standard ar_rhs) {
    CxFModulePINVOKE.Standard_swap(swigCPtr, Standard.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Nothing is cached in managed code, so isnil_Standard always asks the native side.
  /// </summary>
  public void setnil_Standard() {
    CxFModulePINVOKE.Standard_setnil_Standard(swigCPtr);
  }

  public bool isnil_Standard() {
    bool ret = CxFModulePINVOKE.Standard_isnil_Standard(swigCPtr);
    return ret;
  }

  public CustomAttributeType get_CustomAttribute(uint a_index) {
    // Non-owning wrapper for the element at a_index; no managed range check is made before the
    // native call.
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.Standard_get_CustomAttribute__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_CustomAttribute() {
    // Only an elmx_error comes back; no wrapper is created for the added element.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Standard_append_CustomAttribute(swigCPtr);
    return ret;
  }

  public CustomAttributeType back_CustomAttribute() {
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.Standard_back_CustomAttribute(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_CustomAttribute(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Standard_insert_CustomAttribute(swigCPtr, a_index);
    return ret;
  }

  public void delete_CustomAttribute(uint a_index) {
    CxFModulePINVOKE.Standard_delete_CustomAttribute(swigCPtr, a_index);
  }

  public void clear_CustomAttribute() {
    CxFModulePINVOKE.Standard_clear_CustomAttribute(swigCPtr);
  }

  public CustomAttributeType assign_CustomAttribute(uint a_index, CustomAttributeType a) {
    // Passes a's pointer for slot a_index and wraps the result without ownership; a pending native
    // exception is rethrown before returning.
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.Standard_assign_CustomAttribute(swigCPtr, a_index, CustomAttributeType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_CustomAttribute() {
    // Count as uint; indexes are uint too, so a negative index cannot be passed.
    uint ret = CxFModulePINVOKE.Standard_size_CustomAttribute(swigCPtr);
    return ret;
  }

  public DeviceType get_Device() {
    // Non-owning, so disposing the returned DeviceType leaves the native device alone.
    DeviceType ret = new DeviceType(CxFModulePINVOKE.Standard_get_Device__SWIG_0(swigCPtr), false);
    return ret;
  }

  public DeviceType assign_Device(DeviceType a) {
    // A null a reaches the native assignment as a zero handle; a raised native exception is
    // rethrown here.
    DeviceType ret = new DeviceType(CxFModulePINVOKE.Standard_assign_Device(swigCPtr, DeviceType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ColorType get_Color() {
    ColorType ret = new ColorType(CxFModulePINVOKE.Standard_get_Color__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ColorType assign_Color(ColorType a) {
    ColorType ret = new ColorType(CxFModulePINVOKE.Standard_assign_Color(swigCPtr, ColorType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ToleranceType get_Tolerance(uint a_index) {
    // Same non-owning pattern as get_CustomAttribute, applied to the tolerance list.
    ToleranceType ret = new ToleranceType(CxFModulePINVOKE.Standard_get_Tolerance__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_Tolerance() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Standard_append_Tolerance(swigCPtr);
    return ret;
  }

  public ToleranceType back_Tolerance() {
    ToleranceType ret = new ToleranceType(CxFModulePINVOKE.Standard_back_Tolerance(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_Tolerance(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Standard_insert_Tolerance(swigCPtr, a_index);
    return ret;
  }

  public void delete_Tolerance(uint a_index) {
    CxFModulePINVOKE.Standard_delete_Tolerance(swigCPtr, a_index);
  }

  public void clear_Tolerance() {
    CxFModulePINVOKE.Standard_clear_Tolerance(swigCPtr);
  }

  public ToleranceType assign_Tolerance(uint a_index, ToleranceType a) {
    ToleranceType ret = new ToleranceType(CxFModulePINVOKE.Standard_assign_Tolerance(swigCPtr, a_index, ToleranceType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_Tolerance() {
    uint ret = CxFModulePINVOKE.Standard_size_Tolerance(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.Standard_is_occurs_ok(swigCPtr);
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    // The file outcome is reported only through elmx_error; no exception is raised here.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Standard_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Standard_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    // Reads from ap_memory instead of a file; a_memory_size is passed through unchanged alongside
    // the marshalled string.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Standard_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  public void reset() {
    // Native reset; the handle and ownership flag are left untouched.
    CxFModulePINVOKE.Standard_reset(swigCPtr);
  }

}

}

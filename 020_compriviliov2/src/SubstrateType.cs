/*
 * Root of the substrate wrapper hierarchy: it owns the handle to a native substrate and the
 * ownership flag that derived classes share. It offers a list of custom attributes reached by
 * index, an optional part number and an optional colour, all forwarded to CxFModulePINVOKE.
 * Wrappers it hands out for list items, the colour and factory results do not own their native
 * objects. Native calls that take strings or wrapper objects rethrow any exception left pending on
 * the native side.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class SubstrateType : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so derived wrappers share this single flag; it is true only for wrappers whose
  /// Dispose must delete the native object.
  /// </summary>
  protected bool swigCMemOwn;

  internal SubstrateType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SubstrateType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SubstrateType() {
    Dispose();
  }

  /// <summary>
  /// Virtual so that disposing through a base reference runs the most-derived Dispose, which frees
  /// the object and then calls back down to here.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      // By this point a derived Dispose has usually cleared the flag, so this delete runs only for
      // a plain SubstrateType that owns its object.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_SubstrateType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public SubstrateType() : this(CxFModulePINVOKE.new_SubstrateType__SWIG_0(), true) {
  }

  /// <summary>
  /// When ar_rhs is null, getCPtr passes a zero handle to the native copy call; any exception that
  /// call leaves pending is rethrown here.
  /// </summary>
  public SubstrateType(SubstrateType ar_rhs) : this(CxFModulePINVOKE.new_SubstrateType__SWIG_1(SubstrateType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Virtual, so derived substrates return their own type; the result owns its native
  /// object.
  /// </summary>
  public virtual SubstrateType clone() {
    IntPtr cPtr = CxFModulePINVOKE.SubstrateType_clone(swigCPtr);
    SubstrateType ret = (cPtr == IntPtr.Zero) ? null : new SubstrateType(cPtr, true);
    return ret;
  }

  public void swap(SubstrateType ar_rhs) {
    CxFModulePINVOKE.SubstrateType_swap(swigCPtr, SubstrateType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static string id {
    set {
      CxFModulePINVOKE.SubstrateType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.SubstrateType_id_get();
      return Marshal.PtrToStringAnsi(cPtr);
    } 
  }

  public virtual string getid() {
    IntPtr cPtr = CxFModulePINVOKE.SubstrateType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(cPtr);
  }

  public virtual bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.SubstrateType_has_id(swigCPtr, a_id);
    return ret;
  }

  /// <summary>
  /// The namespace id and local name are passed to native code unchanged. A zero result gives null,
  /// and any other result is wrapped without ownership, so disposing it never deletes the native
  /// object, unlike the result of clone.
  /// </summary>
  public static SubstrateType factory(int a_ns_id, string ar_local_name) {
    IntPtr cPtr = CxFModulePINVOKE.SubstrateType_factory(a_ns_id, ar_local_name);
    SubstrateType ret = (cPtr == IntPtr.Zero) ? null : new SubstrateType(cPtr, false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index goes to native code unchanged, with no bounds check on the managed side; the
  /// returned wrapper does not own its item.
  /// </summary>
  public CustomAttributeType get_CustomAttribute(uint a_index) {
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.SubstrateType_get_CustomAttribute__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_CustomAttribute() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateType_append_CustomAttribute(swigCPtr);
    return ret;
  }

  public CustomAttributeType back_CustomAttribute() {
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.SubstrateType_back_CustomAttribute(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// As with get and delete, the index is passed on unchecked, and the native status comes back as
  /// an elmx_error code.
  /// </summary>
  public elmx_error insert_CustomAttribute(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateType_insert_CustomAttribute(swigCPtr, a_index);
    return ret;
  }

  public void delete_CustomAttribute(uint a_index) {
    CxFModulePINVOKE.SubstrateType_delete_CustomAttribute(swigCPtr, a_index);
  }

  public void clear_CustomAttribute() {
    CxFModulePINVOKE.SubstrateType_clear_CustomAttribute(swigCPtr);
  }

  public CustomAttributeType assign_CustomAttribute(uint a_index, CustomAttributeType a) {
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.SubstrateType_assign_CustomAttribute(swigCPtr, a_index, CustomAttributeType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the count as a uint, which fits the uint indexes taken by the other CustomAttribute
  /// calls.
  /// </summary>
  public uint size_CustomAttribute() {
    uint ret = CxFModulePINVOKE.SubstrateType_size_CustomAttribute(swigCPtr);
    return ret;
  }

  public string get_PartNumber() {
    IntPtr cPtr = CxFModulePINVOKE.SubstrateType_get_PartNumber(swigCPtr);
    // The BSTR is copied and then freed at once, so the returned string has no native memory tied
    // to it.
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_PartNumber(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateType_set_PartNumber(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_PartNumber() {
    bool ret = CxFModulePINVOKE.SubstrateType_isset_PartNumber(swigCPtr);
    return ret;
  }

  public void unset_PartNumber() {
    CxFModulePINVOKE.SubstrateType_unset_PartNumber(swigCPtr);
  }

  public ColorType get_Color() {
    // The colour wrapper is made without ownership, so disposing it leaves the native colour in
    // place.
    ColorType ret = new ColorType(CxFModulePINVOKE.SubstrateType_get_Color__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ColorType assign_Color(ColorType a) {
    ColorType ret = new ColorType(CxFModulePINVOKE.SubstrateType_assign_Color(swigCPtr, ColorType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Color() {
    bool ret = CxFModulePINVOKE.SubstrateType_isset_Color(swigCPtr);
    return ret;
  }

  public void unset_Color() {
    CxFModulePINVOKE.SubstrateType_unset_Color(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.SubstrateType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.SubstrateType_reset(swigCPtr);
  }

}

}

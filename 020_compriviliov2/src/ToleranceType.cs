/*
 * Wraps a native tolerance object and reads and writes its fields through CxFModulePINVOKE using
 * the stored pointer. The fields are a name, a list of custom attributes, a function, limits,
 * three illuminant settings and a field of view. Most fields are optional and come as groups of
 * get, set or assign, isset and unset calls. Each illuminant and the field of view can be handled
 * either as a string or as a nested enum, whose integer value crosses the native boundary by cast.
 * Child wrappers for attributes, function and limits do not own their native objects, while an
 * owning ToleranceType deletes its native object once when disposed.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ToleranceType : IDisposable {
  /// <summary>
  /// Native pointer kept in a HandleRef so this wrapper cannot be collected during a native call.
  /// After Dispose it is a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native object. The public constructors set it to true, and
  /// child wrappers returned by this class are built with false.
  /// </summary>
  protected bool swigCMemOwn;

  internal ToleranceType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Converts a possibly null wrapper to a handle for native calls; null maps to a zero pointer.
  /// </summary>
  internal static HandleRef getCPtr(ToleranceType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was not called first, because Dispose suppresses finalization.
  /// </summary>
  ~ToleranceType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // Ownership is dropped before the native delete, so a second Dispose, from code or from
        // the finalizer, skips the delete.
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ToleranceType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public ToleranceType() : this(CxFModulePINVOKE.new_ToleranceType__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies ar_rhs in native code. A null ar_rhs is passed as a zero pointer, and a native error
  /// surfaces as an exception thrown from this constructor.
  /// </summary>
  public ToleranceType(ToleranceType ar_rhs) : this(CxFModulePINVOKE.new_ToleranceType__SWIG_1(ToleranceType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Exchanges contents with ar_rhs in native code. Any native error is thrown as an exception.
  /// </summary>
  public void swap(ToleranceType ar_rhs) {
    CxFModulePINVOKE.ToleranceType_swap(swigCPtr, ToleranceType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_Name() {
    // The BSTR from native code is converted to a managed string and then freed, so no native
    // string outlives this call.
    IntPtr ret = CxFModulePINVOKE.ToleranceType_get_Name(swigCPtr);
    string s = Marshal.PtrToStringBSTR(ret);
    Marshal.FreeBSTR(ret);
    return s;
  }

  public elmx_error set_Name(string a) {
    // Unlike the numeric and enum setters, string setters check for a pending native exception
    // before returning the code.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ToleranceType_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name is optional: isset_Name tells whether it is present and unset_Name removes it.
  /// </summary>
  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ToleranceType_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ToleranceType_unset_Name(swigCPtr);
  }

  public CustomAttributeType get_CustomAttribute(uint a_index) {
    // Wraps the element at a_index without taking ownership. How an out-of-range index is handled
    // is left to native code.
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.ToleranceType_get_CustomAttribute__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_CustomAttribute() {
    // Adds an element to the native list and reports only an elmx_error code, with no exception
    // check.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ToleranceType_append_CustomAttribute(swigCPtr);
    return ret;
  }

  public CustomAttributeType back_CustomAttribute() {
    // Returns a non-owning wrapper over the last element in the native list, which reaches an
    // element just added by append_CustomAttribute.
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.ToleranceType_back_CustomAttribute(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_CustomAttribute(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ToleranceType_insert_CustomAttribute(swigCPtr, a_index);
    return ret;
  }

  public void delete_CustomAttribute(uint a_index) {
    // Returns neither a code nor an exception, so a failed delete is not reported to the caller.
    CxFModulePINVOKE.ToleranceType_delete_CustomAttribute(swigCPtr, a_index);
  }

  public void clear_CustomAttribute() {
    CxFModulePINVOKE.ToleranceType_clear_CustomAttribute(swigCPtr);
  }

  public CustomAttributeType assign_CustomAttribute(uint a_index, CustomAttributeType a) {
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.ToleranceType_assign_CustomAttribute(swigCPtr, a_index, CustomAttributeType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_CustomAttribute() {
    // Element count as uint, usable as the bound when looping over get_CustomAttribute.
    uint ret = CxFModulePINVOKE.ToleranceType_size_CustomAttribute(swigCPtr);
    return ret;
  }

  public sg_Function get_Function() {
    // A single function, not a list, so there is no index here, unlike the function list in
    // Measurement.
    sg_Function ret = new sg_Function(CxFModulePINVOKE.ToleranceType_get_Function__SWIG_0(swigCPtr), false);
    return ret;
  }

  public sg_Function assign_Function(sg_Function a) {
    sg_Function ret = new sg_Function(CxFModulePINVOKE.ToleranceType_assign_Function(swigCPtr, sg_Function.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public LimitsType get_Limits() {
    LimitsType ret = new LimitsType(CxFModulePINVOKE.ToleranceType_get_Limits__SWIG_0(swigCPtr), false);
    return ret;
  }

  public LimitsType assign_Limits(LimitsType a) {
    // Passes a's pointer to the native assignment and wraps the pointer it returns, without owning
    // it. A native error is thrown as an exception.
    LimitsType ret = new LimitsType(CxFModulePINVOKE.ToleranceType_assign_Limits(swigCPtr, LimitsType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Limits are optional: isset_Limits reports presence and unset_Limits clears them.
  /// </summary>
  public bool isset_Limits() {
    bool ret = CxFModulePINVOKE.ToleranceType_isset_Limits(swigCPtr);
    return ret;
  }

  public void unset_Limits() {
    CxFModulePINVOKE.ToleranceType_unset_Limits(swigCPtr);
  }

  public string get_PrimaryIlluminant() {
    // String form of the primary illuminant, copied out of a native BSTR that is freed right
    // after.
    IntPtr ret = CxFModulePINVOKE.ToleranceType_get_PrimaryIlluminant(swigCPtr);
    string s = Marshal.PtrToStringBSTR(ret);
    Marshal.FreeBSTR(ret);
    return s;
  }

  public elmx_error set_PrimaryIlluminant(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ToleranceType_set_PrimaryIlluminant(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ToleranceType.Eenum_PrimaryIlluminant getenum_PrimaryIlluminant() {
    // The native int is cast straight to the enum. A value outside the declared members still
    // comes through as an unnamed enum value rather than failing.
    ToleranceType.Eenum_PrimaryIlluminant ret = (ToleranceType.Eenum_PrimaryIlluminant)CxFModulePINVOKE.ToleranceType_getenum_PrimaryIlluminant(swigCPtr);
    return ret;
  }

  public bool setenum_PrimaryIlluminant(ToleranceType.Eenum_PrimaryIlluminant a_set) {
    // Enum form of the setter: the member's integer is passed to native code, and the result is a
    // bool instead of an elmx_error code.
    bool ret = CxFModulePINVOKE.ToleranceType_setenum_PrimaryIlluminant(swigCPtr, (int)a_set);
    return ret;
  }

  public bool isset_PrimaryIlluminant() {
    bool ret = CxFModulePINVOKE.ToleranceType_isset_PrimaryIlluminant(swigCPtr);
    return ret;
  }

  public void unset_PrimaryIlluminant() {
    CxFModulePINVOKE.ToleranceType_unset_PrimaryIlluminant(swigCPtr);
  }

  public string get_SecondaryIlluminant() {
    // Same string and enum pair as the primary illuminant, using Eenum_SecondaryIlluminant for the
    // enum form.
    IntPtr ret = CxFModulePINVOKE.ToleranceType_get_SecondaryIlluminant(swigCPtr);
    string s = Marshal.PtrToStringBSTR(ret);
    Marshal.FreeBSTR(ret);
    return s;
  }

  public elmx_error set_SecondaryIlluminant(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ToleranceType_set_SecondaryIlluminant(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ToleranceType.Eenum_SecondaryIlluminant getenum_SecondaryIlluminant() {
    // Same cast rule as the primary illuminant: the native integer is read through
    // Eenum_SecondaryIlluminant's numbering.
    ToleranceType.Eenum_SecondaryIlluminant ret = (ToleranceType.Eenum_SecondaryIlluminant)CxFModulePINVOKE.ToleranceType_getenum_SecondaryIlluminant(swigCPtr);
    return ret;
  }

  public bool setenum_SecondaryIlluminant(ToleranceType.Eenum_SecondaryIlluminant a_set) {
    bool ret = CxFModulePINVOKE.ToleranceType_setenum_SecondaryIlluminant(swigCPtr, (int)a_set);
    return ret;
  }

  public bool isset_SecondaryIlluminant() {
    bool ret = CxFModulePINVOKE.ToleranceType_isset_SecondaryIlluminant(swigCPtr);
    return ret;
  }

  public void unset_SecondaryIlluminant() {
    CxFModulePINVOKE.ToleranceType_unset_SecondaryIlluminant(swigCPtr);
  }

  public string get_TertiaryIlluminant() {
    // Third illuminant setting, with the same string, enum, isset and unset calls as the other
    // two.
    IntPtr ret = CxFModulePINVOKE.ToleranceType_get_TertiaryIlluminant(swigCPtr);
    string s = Marshal.PtrToStringBSTR(ret);
    Marshal.FreeBSTR(ret);
    return s;
  }

  public elmx_error set_TertiaryIlluminant(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ToleranceType_set_TertiaryIlluminant(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ToleranceType.Eenum_TertiaryIlluminant getenum_TertiaryIlluminant() {
    ToleranceType.Eenum_TertiaryIlluminant ret = (ToleranceType.Eenum_TertiaryIlluminant)CxFModulePINVOKE.ToleranceType_getenum_TertiaryIlluminant(swigCPtr);
    return ret;
  }

  public bool setenum_TertiaryIlluminant(ToleranceType.Eenum_TertiaryIlluminant a_set) {
    bool ret = CxFModulePINVOKE.ToleranceType_setenum_TertiaryIlluminant(swigCPtr, (int)a_set);
    return ret;
  }

  public bool isset_TertiaryIlluminant() {
    bool ret = CxFModulePINVOKE.ToleranceType_isset_TertiaryIlluminant(swigCPtr);
    return ret;
  }

  public void unset_TertiaryIlluminant() {
    CxFModulePINVOKE.ToleranceType_unset_TertiaryIlluminant(swigCPtr);
  }

  public string get_FieldOfView() {
    // Field of view in string form. Its enum form uses Eenum_FieldOfView, which has fewer members
    // than the illuminant enums.
    IntPtr ret = CxFModulePINVOKE.ToleranceType_get_FieldOfView(swigCPtr);
    string s = Marshal.PtrToStringBSTR(ret);
    Marshal.FreeBSTR(ret);
    return s;
  }

  public elmx_error set_FieldOfView(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ToleranceType_set_FieldOfView(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ToleranceType.Eenum_FieldOfView getenum_FieldOfView() {
    ToleranceType.Eenum_FieldOfView ret = (ToleranceType.Eenum_FieldOfView)CxFModulePINVOKE.ToleranceType_getenum_FieldOfView(swigCPtr);
    return ret;
  }

  public bool setenum_FieldOfView(ToleranceType.Eenum_FieldOfView a_set) {
    // Passes the field-of-view member as its integer value and reports success as a bool.
    bool ret = CxFModulePINVOKE.ToleranceType_setenum_FieldOfView(swigCPtr, (int)a_set);
    return ret;
  }

  public bool isset_FieldOfView() {
    bool ret = CxFModulePINVOKE.ToleranceType_isset_FieldOfView(swigCPtr);
    return ret;
  }

  public void unset_FieldOfView() {
    CxFModulePINVOKE.ToleranceType_unset_FieldOfView(swigCPtr);
  }

  public bool is_occurs_ok() {
    // The result comes entirely from native code.
    bool ret = CxFModulePINVOKE.ToleranceType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ToleranceType_reset(swigCPtr);
  }

  /// <summary>
  /// Explicit values, because members are exchanged with native code as integers. Zero is the
  /// member named unknown.
  /// </summary>
  public enum Eenum_FieldOfView {
    EFieldOfView_unknown = 0,
    EFieldOfView__FieldOfView_2_Degree = 1,
    EFieldOfView__FieldOfView_10_Degree = 2
  }

  /// <summary>
  /// Members numbered 0 to 15, from unknown to Custom. The numbers must match those used by the
  /// native getenum and setenum functions.
  /// </summary>
  public enum Eenum_PrimaryIlluminant {
    EPrimaryIlluminant_unknown = 0,
    EPrimaryIlluminant__Illuminant_A = 1,
    EPrimaryIlluminant__Illuminant_B = 2,
    EPrimaryIlluminant__Illuminant_C = 3,
    EPrimaryIlluminant__Illuminant_D50 = 4,
    EPrimaryIlluminant__Illuminant_D55 = 5,
    EPrimaryIlluminant__Illuminant_D65 = 6,
    EPrimaryIlluminant__Illuminant_D75 = 7,
    EPrimaryIlluminant__Illuminant_E = 8,
    EPrimaryIlluminant__Illuminant_F2 = 9,
    EPrimaryIlluminant__Illuminant_F3 = 10,
    EPrimaryIlluminant__Illuminant_F7 = 11,
    EPrimaryIlluminant__Illuminant_F11 = 12,
    EPrimaryIlluminant__Illuminant_F12 = 13,
    EPrimaryIlluminant__Illuminant_9300 = 14,
    EPrimaryIlluminant__Illuminant_Custom = 15
  }

  /// <summary>
  /// Same numbering as Eenum_PrimaryIlluminant but a separate type, so the three illuminant
  /// settings cannot be swapped without an explicit cast.
  /// </summary>
  public enum Eenum_SecondaryIlluminant {
    ESecondaryIlluminant_unknown = 0,
    ESecondaryIlluminant__Illuminant_A = 1,
    ESecondaryIlluminant__Illuminant_B = 2,
    ESecondaryIlluminant__Illuminant_C = 3,
    ESecondaryIlluminant__Illuminant_D50 = 4,
    ESecondaryIlluminant__Illuminant_D55 = 5,
    ESecondaryIlluminant__Illuminant_D65 = 6,
    ESecondaryIlluminant__Illuminant_D75 = 7,
    ESecondaryIlluminant__Illuminant_E = 8,
    ESecondaryIlluminant__Illuminant_F2 = 9,
    ESecondaryIlluminant__Illuminant_F3 = 10,
    ESecondaryIlluminant__Illuminant_F7 = 11,
    ESecondaryIlluminant__Illuminant_F11 = 12,
    ESecondaryIlluminant__Illuminant_F12 = 13,
    ESecondaryIlluminant__Illuminant_9300 = 14,
    ESecondaryIlluminant__Illuminant_Custom = 15
  }

  /// <summary>
  /// Third copy of the illuminant numbering. Any change to one of these enums must keep the values
  /// the native side expects.
  /// </summary>
  public enum Eenum_TertiaryIlluminant {
    ETertiaryIlluminant_unknown = 0,
    ETertiaryIlluminant__Illuminant_A = 1,
    ETertiaryIlluminant__Illuminant_B = 2,
    ETertiaryIlluminant__Illuminant_C = 3,
    ETertiaryIlluminant__Illuminant_D50 = 4,
    ETertiaryIlluminant__Illuminant_D55 = 5,
    ETertiaryIlluminant__Illuminant_D65 = 6,
    ETertiaryIlluminant__Illuminant_D75 = 7,
    ETertiaryIlluminant__Illuminant_E = 8,
    ETertiaryIlluminant__Illuminant_F2 = 9,
    ETertiaryIlluminant__Illuminant_F3 = 10,
    ETertiaryIlluminant__Illuminant_F7 = 11,
    ETertiaryIlluminant__Illuminant_F11 = 12,
    ETertiaryIlluminant__Illuminant_F12 = 13,
    ETertiaryIlluminant__Illuminant_9300 = 14,
    ETertiaryIlluminant__Illuminant_Custom = 15
  }
}

}

/*
 * Wraps a native object that holds one of five alternatives (EmissiveMode, SphereGeometry,
 * SingleAngle, UnknownGeometry or MultiAngle) and reports the current one through getchosen.
 * String alternatives are read as BSTRs that the wrapper copies and then frees. They are written
 * through set_ methods that return a native code. The two enumerated alternatives also have
 * integer-backed getenum_ and setenum_ accessors, and the two angle alternatives come back as
 * non-owning wrappers. The handle and ownership flag here are shared with the derived
 * GeometryChoice, whose Dispose clears the flag before calling this one.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class GeometryChoiceType : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so a derived class can clear it before delegating to this Dispose. True means
  /// Dispose must delete the native object.
  /// </summary>
  protected bool swigCMemOwn;

  internal GeometryChoiceType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GeometryChoiceType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GeometryChoiceType() {
    Dispose();
  }

  /// <summary>
  /// Virtual so a derived class can free its own object first. When the flag is already clear, this
  /// method only zeroes the handle and suppresses finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_GeometryChoiceType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public GeometryChoiceType() : this(CxFModulePINVOKE.new_GeometryChoiceType__SWIG_0(), true) {
  }

  public GeometryChoiceType(GeometryChoiceType ar_rhs) : this(CxFModulePINVOKE.new_GeometryChoiceType__SWIG_1(GeometryChoiceType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual GeometryChoiceType clone() {
    IntPtr cPtr = CxFModulePINVOKE.GeometryChoiceType_clone(swigCPtr);
    GeometryChoiceType ret = (cPtr == IntPtr.Zero) ? null : new GeometryChoiceType(cPtr, true);
    return ret;
  }

  public void swap(GeometryChoiceType ar_rhs) {
    CxFModulePINVOKE.GeometryChoiceType_swap(swigCPtr, GeometryChoiceType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public GeometryChoiceType.elmx_chosen getchosen() {
    // The native integer is cast by position, from 0 for EEmissiveMode to 5 for Echoice_not_set,
    // so the order of elmx_chosen must match the native numbering.
    GeometryChoiceType.elmx_chosen ret = (GeometryChoiceType.elmx_chosen)CxFModulePINVOKE.GeometryChoiceType_getchosen(swigCPtr);
    return ret;
  }

  public string get_EmissiveMode() {
    // The string is copied into managed memory before FreeBSTR releases the native buffer.
    // Reversing these two steps would read freed memory. Because the wrapper frees the buffer,
    // each call relies on native code handing over a BSTR that it may release.
    IntPtr ptr = CxFModulePINVOKE.GeometryChoiceType_get_EmissiveMode(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_EmissiveMode(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.GeometryChoiceType_set_EmissiveMode(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public GeometryChoiceType.Eenum_EmissiveMode getenum_EmissiveMode() {
    GeometryChoiceType.Eenum_EmissiveMode ret = (GeometryChoiceType.Eenum_EmissiveMode)CxFModulePINVOKE.GeometryChoiceType_getenum_EmissiveMode(swigCPtr);
    return ret;
  }

  public bool setenum_EmissiveMode(GeometryChoiceType.Eenum_EmissiveMode a_set) {
    // The enum is sent as its ordinal, so ESphereGeometry__Diffuse goes out as 3 in the sphere
    // version. The bool is whatever the native setter returns.
    bool ret = CxFModulePINVOKE.GeometryChoiceType_setenum_EmissiveMode(swigCPtr, (int)a_set);
    return ret;
  }

  public void select_EmissiveMode() {
    CxFModulePINVOKE.GeometryChoiceType_select_EmissiveMode(swigCPtr);
  }

  public string get_SphereGeometry() {
    IntPtr ptr = CxFModulePINVOKE.GeometryChoiceType_get_SphereGeometry(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_SphereGeometry(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.GeometryChoiceType_set_SphereGeometry(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public GeometryChoiceType.Eenum_SphereGeometry getenum_SphereGeometry() {
    GeometryChoiceType.Eenum_SphereGeometry ret = (GeometryChoiceType.Eenum_SphereGeometry)CxFModulePINVOKE.GeometryChoiceType_getenum_SphereGeometry(swigCPtr);
    return ret;
  }

  public bool setenum_SphereGeometry(GeometryChoiceType.Eenum_SphereGeometry a_set) {
    bool ret = CxFModulePINVOKE.GeometryChoiceType_setenum_SphereGeometry(swigCPtr, (int)a_set);
    return ret;
  }

  public void select_SphereGeometry() {
    CxFModulePINVOKE.GeometryChoiceType_select_SphereGeometry(swigCPtr);
  }

  public SingleAngleType get_SingleAngle() {
    // Wrapped with ownership false, so disposing the returned SingleAngleType never frees the
    // native value it points to.
    SingleAngleType ret = new SingleAngleType(CxFModulePINVOKE.GeometryChoiceType_get_SingleAngle__SWIG_0(swigCPtr), false);
    return ret;
  }

  public SingleAngleType assign_SingleAngle(SingleAngleType a) {
    // The wrapper refers to the pointer the native assign call returns and does not own it. A
    // native error is rethrown only after that wrapper is built.
    SingleAngleType ret = new SingleAngleType(CxFModulePINVOKE.GeometryChoiceType_assign_SingleAngle__SWIG_0(swigCPtr, SingleAngleType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void select_SingleAngle() {
    CxFModulePINVOKE.GeometryChoiceType_select_SingleAngle(swigCPtr);
  }

  public string get_UnknownGeometry() {
    IntPtr ptr = CxFModulePINVOKE.GeometryChoiceType_get_UnknownGeometry(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_UnknownGeometry(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.GeometryChoiceType_set_UnknownGeometry(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void select_UnknownGeometry() {
    CxFModulePINVOKE.GeometryChoiceType_select_UnknownGeometry(swigCPtr);
  }

  public MultiAngleType get_MultiAngle() {
    // Wrapped with ownership false, as in get_SingleAngle, so disposing the result frees nothing.
    MultiAngleType ret = new MultiAngleType(CxFModulePINVOKE.GeometryChoiceType_get_MultiAngle__SWIG_0(swigCPtr), false);
    return ret;
  }

  public MultiAngleType assign_MultiAngle(MultiAngleType a) {
    MultiAngleType ret = new MultiAngleType(CxFModulePINVOKE.GeometryChoiceType_assign_MultiAngle__SWIG_0(swigCPtr, MultiAngleType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void select_MultiAngle() {
    CxFModulePINVOKE.GeometryChoiceType_select_MultiAngle(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.GeometryChoiceType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.GeometryChoiceType_reset(swigCPtr);
  }

  /// <summary>
  /// Values cross to native code as ordinals, so unknown is 0 and the member order must stay fixed.
  /// </summary>
  public enum Eenum_EmissiveMode {
    EEmissiveMode_unknown,
    EEmissiveMode__EmissiveMode_Diffuser,
    EEmissiveMode__EmissiveMode_Reflected,
    EEmissiveMode__EmissiveMode_Other
  }

  public enum Eenum_SphereGeometry {
    ESphereGeometry_unknown,
    ESphereGeometry__Specular_Included,
    ESphereGeometry__Specular_Excluded,
    ESphereGeometry__Diffuse,
    ESphereGeometry__Diff8Deg,
    ESphereGeometry__Diff0Deg
  }

  /// <summary>
  /// Echoice_not_set has ordinal 5 and is what getchosen yields when the native side returns that
  /// number.
  /// </summary>
  public enum elmx_chosen {
    EEmissiveMode,
    ESphereGeometry,
    ESingleAngle,
    EUnknownGeometry,
    EMultiAngle,
    Echoice_not_set
  }

}

}

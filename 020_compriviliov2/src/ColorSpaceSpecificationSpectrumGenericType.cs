/*
 * Wraps a native generic spectral specification and exposes its optional fields through a fixed
 * pattern: a getter, a setter or assign, an isset test and an unset for each field. Text fields
 * also get enum-typed accessors. Values cross the boundary in different ways. Strings come back as
 * BSTRs that are copied and then freed. Enums travel as ints. Nested objects return as wrappers
 * that do not own their native memory. The static id is class-wide, while getid and has_id go
 * through the instance pointer.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Generic object for reflective spectral measurements
/// </summary>
public class ColorSpaceSpecificationSpectrumGenericType : ColorSpaceSpecificationSpectrumType {
  /// <summary>
  /// This handle serves this type's own native calls; the base class holds its own upcast copy, set
  /// in the constructor.
  /// </summary>
  private HandleRef swigCPtr;
  internal ColorSpaceSpecificationSpectrumGenericType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceSpecificationSpectrumGenericType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceSpecificationSpectrumGenericType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Dispose also runs from the finalizer; the lock and the zeroing of the handle make any
      // later call find a zero handle and skip the delete.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceSpecificationSpectrumGenericType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceSpecificationSpectrumGenericType() : this(CxFModulePINVOKE.new_ColorSpaceSpecificationSpectrumGenericType__SWIG_0(), true) {
  }

  public ColorSpaceSpecificationSpectrumGenericType(ColorSpaceSpecificationSpectrumGenericType ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceSpecificationSpectrumGenericType__SWIG_1(ColorSpaceSpecificationSpectrumGenericType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override ColorSpaceSpecificationType clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_clone(swigCPtr);
    // A zero pointer from native clone yields null; the clone is wrapped with ownership true, so
    // this wrapper deletes it on dispose.
    ColorSpaceSpecificationSpectrumGenericType ret = (cPtr == IntPtr.Zero) ? null : new ColorSpaceSpecificationSpectrumGenericType(cPtr, true);
    return ret;
  }

  public void swap(ColorSpaceSpecificationSpectrumGenericType ar_rhs) {
    // swap exchanges contents with ar_rhs on the native side; a null ar_rhs goes as a zero handle,
    // and any native error flagged during the call is rethrown right after.
    CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_swap(swigCPtr, ColorSpaceSpecificationSpectrumGenericType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both accessors call native entries that take no instance pointer, so the value is class-wide,
  /// not per object.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_id_get();
      // PtrToStringAnsi copies the native characters into a managed string and returns null for a
      // zero pointer.
      return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(cPtr);
    } 
  }

  /// <summary>
  /// getid reads the identifier through this instance's pointer and overrides the base version, so
  /// calls through a base reference still reach this type's native entry.
  /// </summary>
  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_getid(swigCPtr);
    return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(cPtr);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_has_id(swigCPtr, a_id);
    return ret;
  }

  public GeometryChoiceType get_GeometryChoice() {
    // The wrapper is passed ownership false, so it does not take charge of freeing the nested
    // native value it refers to.
    GeometryChoiceType ret = new GeometryChoiceType(CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_get_GeometryChoice__SWIG_0(swigCPtr), false);
    return ret;
  }

  public GeometryChoiceType assign_GeometryChoice(GeometryChoiceType a_value) {
    // assign passes a_value's handle, with null becoming a zero handle, and wraps the native
    // result the same non-owning way; a native error flagged for the argument surfaces through the
    // pending-exception check.
    GeometryChoiceType ret = new GeometryChoiceType(CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_assign_GeometryChoice(swigCPtr, GeometryChoiceType.getCPtr(a_value)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_GeometryChoice() {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_isset_GeometryChoice(swigCPtr);
    return ret;
  }

  public void unset_GeometryChoice() {
    CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_unset_GeometryChoice(swigCPtr);
  }

  public IlluminationOptionsType get_IlluminationOptions() {
    IlluminationOptionsType ret = new IlluminationOptionsType(CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_get_IlluminationOptions__SWIG_0(swigCPtr), false);
    return ret;
  }

  public IlluminationOptionsType assign_IlluminationOptions(IlluminationOptionsType a_value) {
    IlluminationOptionsType ret = new IlluminationOptionsType(CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_assign_IlluminationOptions(swigCPtr, IlluminationOptionsType.getCPtr(a_value)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_IlluminationOptions() {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_isset_IlluminationOptions(swigCPtr);
    return ret;
  }

  public void unset_IlluminationOptions() {
    CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_unset_IlluminationOptions(swigCPtr);
  }

  public string get_FieldOfView() {
    IntPtr p = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_get_FieldOfView(swigCPtr);
    // The BSTR is copied into a managed string before FreeBSTR releases it; swapping the two steps
    // would read freed memory.
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(p);
    System.Runtime.InteropServices.Marshal.FreeBSTR(p);
    return ret;
  }

  /// <summary>
  /// Problems come back in two ways: as the returned elmx_error, and as a native exception flagged
  /// during the call and rethrown right after.
  /// </summary>
  public elmx_error set_FieldOfView(string ar_value) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_set_FieldOfView(swigCPtr, ar_value);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Eenum_FieldOfView getenum_FieldOfView() {
    // The native int is cast straight to the enum, so a value outside the declared members yields
    // an unnamed enum value rather than an error.
    Eenum_FieldOfView ret = (Eenum_FieldOfView)CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_getenum_FieldOfView(swigCPtr);
    return ret;
  }

  public bool setenum_FieldOfView(Eenum_FieldOfView a_set) {
    // The enum is passed as its int value, so EFieldOfView__FieldOfView_10_Degree goes over as 2;
    // the native bool result is returned unchanged.
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_setenum_FieldOfView(swigCPtr, (int)a_set);
    return ret;
  }

  public bool isset_FieldOfView() {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_isset_FieldOfView(swigCPtr);
    return ret;
  }

  public void unset_FieldOfView() {
    CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_unset_FieldOfView(swigCPtr);
  }

  public string get_ASTM_Table() {
    IntPtr p = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_get_ASTM_Table(swigCPtr);
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(p);
    System.Runtime.InteropServices.Marshal.FreeBSTR(p);
    return ret;
  }

  public elmx_error set_ASTM_Table(string ar_value) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_set_ASTM_Table(swigCPtr, ar_value);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Eenum_ASTM_Table getenum_ASTM_Table() {
    Eenum_ASTM_Table ret = (Eenum_ASTM_Table)CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_getenum_ASTM_Table(swigCPtr);
    return ret;
  }

  public bool setenum_ASTM_Table(Eenum_ASTM_Table a_set) {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_setenum_ASTM_Table(swigCPtr, (int)a_set);
    return ret;
  }

  public bool isset_ASTM_Table() {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_isset_ASTM_Table(swigCPtr);
    return ret;
  }

  public void unset_ASTM_Table() {
    CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_unset_ASTM_Table(swigCPtr);
  }

  public double get_Gamma() {
    // Gamma crosses as a plain double in both directions; its setter has no pending-exception
    // check, so problems come back only as elmx_error.
    double ret = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_get_Gamma(swigCPtr);
    return ret;
  }

  public elmx_error set_Gamma(double a_value) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_set_Gamma(swigCPtr, a_value);
    return ret;
  }

  public bool isset_Gamma() {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_isset_Gamma(swigCPtr);
    return ret;
  }

  public void unset_Gamma() {
    CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_unset_Gamma(swigCPtr);
  }

  public string get_DensityStatus() {
    IntPtr p = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_get_DensityStatus(swigCPtr);
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(p);
    System.Runtime.InteropServices.Marshal.FreeBSTR(p);
    return ret;
  }

  /// <summary>
  /// Like set_FieldOfView, errors come back both as elmx_error and as a rethrown pending exception.
  /// </summary>
  public elmx_error set_DensityStatus(string ar_value) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_set_DensityStatus(swigCPtr, ar_value);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Eenum_DensityStatus getenum_DensityStatus() {
    Eenum_DensityStatus ret = (Eenum_DensityStatus)CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_getenum_DensityStatus(swigCPtr);
    return ret;
  }

  public bool setenum_DensityStatus(Eenum_DensityStatus a_set) {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_setenum_DensityStatus(swigCPtr, (int)a_set);
    return ret;
  }

  public bool isset_DensityStatus() {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_isset_DensityStatus(swigCPtr);
    return ret;
  }

  public void unset_DensityStatus() {
    CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_unset_DensityStatus(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericType_reset(swigCPtr);
  }

  /// <summary>
  /// These values are the integers exchanged with native code in getenum_ASTM_Table and
  /// setenum_ASTM_Table, so renumbering a member changes what native code receives.
  /// </summary>
  public enum Eenum_ASTM_Table {
    EASTM_Table_unknown = 0,
    EASTM_Table__E308_Table5 = 1,
    EASTM_Table__E308_Table6 = 2
  }

  public enum Eenum_DensityStatus {
    /// <summary>
    /// There are 13 members numbered 0 to 12, with zero as unknown; casting a native 6, for
    /// example, gives EDensityStatus__Status_Spectral.
    /// </summary>
    EDensityStatus_unknown = 0,
    EDensityStatus__Status_A = 1,
    EDensityStatus__Status_E = 2,
    EDensityStatus__Status_T = 3,
    EDensityStatus__Status_I = 4,
    EDensityStatus__Status_SpectralX = 5,
    EDensityStatus__Status_Spectral = 6,
    EDensityStatus__Status_HiFi = 7,
    EDensityStatus__Status_Hex = 8,
    EDensityStatus__Status_Txp = 9,
    EDensityStatus__Status_Ex = 10,
    EDensityStatus__Status_DIN = 11,
    EDensityStatus__Status_DIN_NB = 12
  }

  public enum Eenum_FieldOfView {
    /// <summary>
    /// Zero marks unknown, which is also what default(Eenum_FieldOfView) gives in managed code.
    /// </summary>
    EFieldOfView_unknown = 0,
    EFieldOfView__FieldOfView_2_Degree = 1,
    EFieldOfView__FieldOfView_10_Degree = 2
  }

}

}

/*
 * Exposes the fields of a native emissive generic color space type to managed code, one native
 * call per operation. Object-valued fields come back as non-owning wrappers, and string-valued
 * fields can be used as text or through the nested enums. Gamma is a double, and each field has
 * isset and unset calls. Every call uses the handle kept in this class, while the base wrapper
 * holds the upcast pointer. String setters, assign calls, swap and the copy constructor rethrow a
 * pending native error, while setenum, set_Gamma and the queries only return their result.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceSpecificationEmissiveGenericType : ColorSpaceSpecificationEmissiveType {
  private HandleRef swigCPtr;
  
  /// <summary>
  /// The base wrapper is given the pointer converted to its own type, while swigCPtr keeps the
  /// pointer as passed, so calls made by this class use the unconverted pointer.
  /// </summary>
  internal ColorSpaceSpecificationEmissiveGenericType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass null straight into native calls.
  /// </summary>
  internal static HandleRef getCPtr(ColorSpaceSpecificationEmissiveGenericType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~ColorSpaceSpecificationEmissiveGenericType() {
    Dispose();
  }
  
  public override void Dispose() {
    lock(this) {
      // Under the lock, ownership is cleared before the delete, so of any number of Dispose or
      // finalizer calls only the first owning one frees the native object.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceSpecificationEmissiveGenericType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceSpecificationEmissiveGenericType() : this(CxFModulePINVOKE.new_ColorSpaceSpecificationEmissiveGenericType__SWIG_0(), true) {
  }

    /// <summary>
    /// Members take values from 0 in declared order, so the unknown member is 0 and
    /// EDensityStatus__Status_Hex is 8. These are the integers setenum_DensityStatus passes and
    /// getenum_DensityStatus casts back.
    /// </summary>
    public enum Eenum_DensityStatus {
    EDensityStatus_unknown,
  EDensityStatus__Status_A,
  EDensityStatus__Status_E,
  EDensityStatus__Status_T,
  EDensityStatus__Status_I,
  EDensityStatus__Status_SpectralX,
  EDensityStatus__Status_Spectral,
  EDensityStatus__Status_HiFi,
  EDensityStatus__Status_Hex,
  EDensityStatus__Status_Txp,
  EDensityStatus__Status_Ex,
  EDensityStatus__Status_DIN,
  EDensityStatus__Status_DIN_NB
  }

    /// <summary>
    /// Values run 0 to 2 in declared order, matching the integers exchanged by getenum_FieldOfView
    /// and setenum_FieldOfView.
    /// </summary>
    public enum Eenum_FieldOfView {
    EFieldOfView_unknown,
  EFieldOfView__FieldOfView_2_Degree,
  EFieldOfView__FieldOfView_10_Degree
  }

    /// <summary>
    /// Values run 0 to 2 in declared order, the integers used by getenum_ASTM_Table and
    /// setenum_ASTM_Table.
    /// </summary>
    public enum Eenum_ASTM_Table {
    EASTM_Table_unknown,
  EASTM_Table__E308_Table5,
  EASTM_Table__E308_Table6
  }

  /// <summary>
  /// The native copy of ar_rhs is made first; a null ar_rhs goes across as a zero handle, and any
  /// error recorded by the native side is thrown once the wrapper is built.
  /// </summary>
  public ColorSpaceSpecificationEmissiveGenericType(ColorSpaceSpecificationEmissiveGenericType ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceSpecificationEmissiveGenericType__SWIG_1(ColorSpaceSpecificationEmissiveGenericType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper is created with ownership true, so disposing it frees the native
  /// clone. A zero pointer comes back as null.
  /// </summary>
  public override ColorSpaceSpecificationType clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_clone(swigCPtr);
    ColorSpaceSpecificationEmissiveGenericType ret = (cPtr == IntPtr.Zero) ? null : new ColorSpaceSpecificationEmissiveGenericType(cPtr, true);
    return ret;
  }

  public void swap(ColorSpaceSpecificationEmissiveGenericType ar_rhs) {
    CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_swap(swigCPtr, ColorSpaceSpecificationEmissiveGenericType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and marked new, so it hides the base class's id and reads or writes one class-wide
  /// native value rather than a per-instance one. The getter copies an ANSI string from the
  /// returned pointer.
  /// </summary>
  public static new string id { 
    set {
      CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_id_set(value);
    } 
    get {
      IntPtr p = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_id_get();
      return Marshal.PtrToStringAnsi(p);
    } 
  }

  /// <summary>
  /// Unlike the static id, this is an override that asks the native object for its own id, so a
  /// base-typed reference still gets this class's answer.
  /// </summary>
  public override string getid() {
    IntPtr p = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(p);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_has_id(swigCPtr, a_id);
    return ret;
  }

  public GeometryChoiceType get_GeometryChoice() {
    // Created with ownership false: disposing or finalizing the returned wrapper leaves the native
    // object in place.
    GeometryChoiceType ret = new GeometryChoiceType(CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_get_GeometryChoice__SWIG_0(swigCPtr), false);
    return ret;
  }

  public GeometryChoiceType assign_GeometryChoice(GeometryChoiceType a) {
    // The result is another non-owning wrapper around the pointer the native assign returns. A
    // null argument is passed as a zero handle, and a native error is thrown after the call.
    GeometryChoiceType ret = new GeometryChoiceType(CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_assign_GeometryChoice(swigCPtr, GeometryChoiceType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_GeometryChoice(  ) {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_isset_GeometryChoice(swigCPtr);
    return ret;
  }

  public void unset_GeometryChoice(  ) {
    CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_unset_GeometryChoice(swigCPtr);
  }

  public IlluminationOptionsType get_IlluminationOptions() {
    IlluminationOptionsType ret = new IlluminationOptionsType(CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_get_IlluminationOptions__SWIG_0(swigCPtr), false);
    return ret;
  }

  public IlluminationOptionsType assign_IlluminationOptions(IlluminationOptionsType a) {
    IlluminationOptionsType ret = new IlluminationOptionsType(CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_assign_IlluminationOptions(swigCPtr, IlluminationOptionsType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_IlluminationOptions(  ) {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_isset_IlluminationOptions(swigCPtr);
    return ret;
  }

  public void unset_IlluminationOptions(  ) {
    CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_unset_IlluminationOptions(swigCPtr);
  }

  /// <summary>
  /// The native side returns a BSTR; it is copied into a managed string and then freed here, so the
  /// caller receives only the copy.
  /// </summary>
  public string get_FieldOfView() {
    IntPtr p = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_get_FieldOfView(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(p);
    Marshal.FreeBSTR(p);
    return ret;
  }

  /// <summary>
  /// Takes the text form and returns the native status as elmx_error; a pending native error is
  /// thrown instead of returned.
  /// </summary>
  public elmx_error set_FieldOfView(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_set_FieldOfView(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Eenum_FieldOfView getenum_FieldOfView() {
    // Any integer the native side returns is cast without a range check, so a value outside 0 to 2
    // yields an unnamed enum value rather than an exception.
    Eenum_FieldOfView ret = (Eenum_FieldOfView)CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_getenum_FieldOfView(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The enum is passed as its integer, so EFieldOfView__FieldOfView_10_Degree goes across as 2;
  /// the bool result comes straight from the native call.
  /// </summary>
  public bool setenum_FieldOfView(Eenum_FieldOfView a_set) {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_setenum_FieldOfView(swigCPtr, (int)a_set);
    return ret;
  }

  public bool isset_FieldOfView(  ) {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_isset_FieldOfView(swigCPtr);
    return ret;
  }

  public void unset_FieldOfView(  ) {
    CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_unset_FieldOfView(swigCPtr);
  }

  public string get_ASTM_Table() {
    IntPtr p = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_get_ASTM_Table(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(p);
    Marshal.FreeBSTR(p);
    return ret;
  }

  public elmx_error set_ASTM_Table(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_set_ASTM_Table(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Eenum_ASTM_Table getenum_ASTM_Table() {
    Eenum_ASTM_Table ret = (Eenum_ASTM_Table)CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_getenum_ASTM_Table(swigCPtr);
    return ret;
  }

  public bool setenum_ASTM_Table(Eenum_ASTM_Table a_set) {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_setenum_ASTM_Table(swigCPtr, (int)a_set);
    return ret;
  }

  public bool isset_ASTM_Table(  ) {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_isset_ASTM_Table(swigCPtr);
    return ret;
  }

  public void unset_ASTM_Table(  ) {
    CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_unset_ASTM_Table(swigCPtr);
  }

  public double get_Gamma() {
    double ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_get_Gamma(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Unlike the string setters, no pending-error check follows, so the elmx_error result is the
  /// only report.
  /// </summary>
  public elmx_error set_Gamma(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_set_Gamma(swigCPtr, a);
    return ret;
  }

  public bool isset_Gamma(  ) {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_isset_Gamma(swigCPtr);
    return ret;
  }

  public void unset_Gamma(  ) {
    CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_unset_Gamma(swigCPtr);
  }

  public string get_DensityStatus() {
    IntPtr p = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_get_DensityStatus(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(p);
    Marshal.FreeBSTR(p);
    return ret;
  }

  public elmx_error set_DensityStatus(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_set_DensityStatus(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Eenum_DensityStatus getenum_DensityStatus() {
    Eenum_DensityStatus ret = (Eenum_DensityStatus)CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_getenum_DensityStatus(swigCPtr);
    return ret;
  }

  public bool setenum_DensityStatus(Eenum_DensityStatus a_set) {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_setenum_DensityStatus(swigCPtr, (int)a_set);
    return ret;
  }

  public bool isset_DensityStatus(  ) {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_isset_DensityStatus(swigCPtr);
    return ret;
  }

  public void unset_DensityStatus(  ) {
    CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_unset_DensityStatus(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericType_reset(swigCPtr);
  }

}

}

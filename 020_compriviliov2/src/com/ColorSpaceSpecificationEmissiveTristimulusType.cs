/*
 * Wraps a native emissive tristimulus specification that holds illumination options, a field of
 * view, an optional geometry choice, an optional ASTM table and an optional gamma. Text fields are
 * read as BSTRs that are copied and freed. Two nested enums mirror the native integer codes, so
 * the same fields can also be read and set as enum values. Child objects come back as wrappers
 * that do not own their native pointers, while constructors and clone produce owning ones. Setters
 * report problems through elmx_error codes, and string setters and assign calls also rethrow
 * pending native exceptions.
 */
namespace com {
namespace privilio {
namespace v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceSpecificationEmissiveTristimulusType : ColorSpaceSpecificationEmissiveType {
  private HandleRef swigCPtr;

  /// <summary>
  /// Keeps the derived pointer for this class's native calls, while the base receives the upcast
  /// one.
  /// </summary>
  internal ColorSpaceSpecificationEmissiveTristimulusType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceSpecificationEmissiveTristimulusType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceSpecificationEmissiveTristimulusType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceSpecificationEmissiveTristimulusType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Codes start at 0 for unknown and then follow declaration order, so 2 Degree is 1 and 10 Degree
  /// is 2. These integers are what getenum and setenum exchange with native code.
  /// </summary>
  public enum Eenum_FieldOfView {
    EFieldOfView_unknown = 0,
    EFieldOfView__FieldOfView_2_Degree,
    EFieldOfView__FieldOfView_10_Degree
  }

  /// <summary>
  /// Numbered the same way as Eenum_FieldOfView: unknown is 0, E308_Table5 is 1 and E308_Table6 is
  /// 2.
  /// </summary>
  public enum Eenum_ASTM_Table {
    EASTM_Table_unknown = 0,
    EASTM_Table__E308_Table5,
    EASTM_Table__E308_Table6
  }

  public ColorSpaceSpecificationEmissiveTristimulusType() : this(CxFModulePINVOKE.new_ColorSpaceSpecificationEmissiveTristimulusType__SWIG_0(), true) {
  }

  public ColorSpaceSpecificationEmissiveTristimulusType(ColorSpaceSpecificationEmissiveTristimulusType ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceSpecificationEmissiveTristimulusType__SWIG_1(ColorSpaceSpecificationEmissiveTristimulusType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The wrapper is built with ownership true, so the returned clone is freed by this
  /// wrapper. A zero pointer gives null.
  /// </summary>
  public override ColorSpaceSpecificationType clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusType_clone(swigCPtr);
    // The result is typed as ColorSpaceSpecificationType, so callers must cast it back to reach
    // this class's field accessors.
    ColorSpaceSpecificationEmissiveTristimulusType ret = (cPtr == IntPtr.Zero) ? null : new ColorSpaceSpecificationEmissiveTristimulusType(cPtr, true);
    return ret;
  }

  public void swap(ColorSpaceSpecificationEmissiveTristimulusType ar_rhs) {
    CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusType_swap(swigCPtr, ColorSpaceSpecificationEmissiveTristimulusType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static: the getter copies the ANSI text the native side returns, and the setter changes one
  /// value that is not tied to any instance.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusType_id_get();
      return Marshal.PtrToStringAnsi(cPtr);
    } 
  }

  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(cPtr);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusType_has_id(swigCPtr, a_id);
    return ret;
  }

  /// <summary>
  /// The returned wrapper does not own its pointer, so disposing it leaves the native options in
  /// place.
  /// </summary>
  public IlluminationOptionsType get_IlluminationOptions() {
    IlluminationOptionsType ret = new IlluminationOptionsType(CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusType_get_IlluminationOptions__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// A null a is sent as a zero pointer, and a pending native exception is rethrown before the
  /// non-owning result is returned.
  /// </summary>
  public IlluminationOptionsType assign_IlluminationOptions(IlluminationOptionsType a) {
    IlluminationOptionsType ret = new IlluminationOptionsType(CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusType_assign_IlluminationOptions(swigCPtr, IlluminationOptionsType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_FieldOfView() {
    IntPtr tmp= CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusType_get_FieldOfView(swigCPtr);
    // The BSTR is copied into a managed string and then freed here, so callers never handle native
    // memory.
    string ret = Marshal.PtrToStringBSTR(tmp);
    Marshal.FreeBSTR(tmp);;return ret;
  }

  public elmx_error set_FieldOfView(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusType_set_FieldOfView(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Eenum_FieldOfView getenum_FieldOfView() {
    // The native int is cast without a range check, so a code outside 0 to 2 yields an undeclared
    // Eenum_FieldOfView value.
    Eenum_FieldOfView ret = (Eenum_FieldOfView)CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusType_getenum_FieldOfView(swigCPtr);
    return ret;
  }

  public bool setenum_FieldOfView(Eenum_FieldOfView a_set) {
    // The enum is passed as its integer, for example EFieldOfView__FieldOfView_10_Degree as 2, and
    // the native bool result is returned unchanged.
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusType_setenum_FieldOfView(swigCPtr, (int)a_set);
    return ret;
  }

  public GeometryChoiceType get_GeometryChoice() {
    GeometryChoiceType ret = new GeometryChoiceType(CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusType_get_GeometryChoice__SWIG_0(swigCPtr), false);
    return ret;
  }

  public GeometryChoiceType assign_GeometryChoice(GeometryChoiceType a) {
    GeometryChoiceType ret = new GeometryChoiceType(CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusType_assign_GeometryChoice(swigCPtr, GeometryChoiceType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GeometryChoice, ASTM_Table and Gamma have isset and unset pairs, which marks them as optional;
  /// FieldOfView and IlluminationOptions do not.
  /// </summary>
  public bool isset_GeometryChoice() {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusType_isset_GeometryChoice(swigCPtr);
    return ret;
  }

  public void unset_GeometryChoice() {
    CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusType_unset_GeometryChoice(swigCPtr);
  }

  public string get_ASTM_Table() {
    IntPtr tmp= CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusType_get_ASTM_Table(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(tmp);
    Marshal.FreeBSTR(tmp);;return ret;
  }

  public elmx_error set_ASTM_Table(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusType_set_ASTM_Table(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Eenum_ASTM_Table getenum_ASTM_Table() {
    // As with FieldOfView, a code outside 0 to 2 becomes an undeclared enum value.
    Eenum_ASTM_Table ret = (Eenum_ASTM_Table)CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusType_getenum_ASTM_Table(swigCPtr);
    return ret;
  }

  public bool setenum_ASTM_Table(Eenum_ASTM_Table a_set) {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusType_setenum_ASTM_Table(swigCPtr, (int)a_set);
    return ret;
  }

  public bool isset_ASTM_Table() {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusType_isset_ASTM_Table(swigCPtr);
    return ret;
  }

  public void unset_ASTM_Table() {
    CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusType_unset_ASTM_Table(swigCPtr);
  }

  public double get_Gamma() {
    double ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusType_get_Gamma(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Unlike the string setters, this does not check for a pending native exception; the outcome is
  /// reported only through the returned elmx_error.
  /// </summary>
  public elmx_error set_Gamma(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusType_set_Gamma(swigCPtr, a);
    return ret;
  }

  public bool isset_Gamma() {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusType_isset_Gamma(swigCPtr);
    return ret;
  }

  public void unset_Gamma() {
    CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusType_unset_Gamma(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusType_reset(swigCPtr);
  }

}

}
}
}

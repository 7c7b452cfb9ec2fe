/*
 * Wraps a native spectral emissive color space specification, exposing its identifier, a geometry
 * choice child and an ASTM table setting that can be read as text or as an enum value. Every call
 * goes through the stored native pointer, so any use after Dispose passes a zero handle. The copy
 * constructor and clone both produce wrappers that own their new native object. The geometry
 * choice accessors return non-owning wrappers.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceSpecificationEmissiveSpectralType : ColorSpaceSpecificationEmissiveType {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to its own type, while this class keeps the
  /// unconverted pointer for the calls specific to it.
  /// </summary>
  internal ColorSpaceSpecificationEmissiveSpectralType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceSpecificationEmissiveSpectralTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceSpecificationEmissiveSpectralType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceSpecificationEmissiveSpectralType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Clearing the inherited flag before the delete stops the base Dispose, called at the end,
      // from freeing the same object a second time.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceSpecificationEmissiveSpectralType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceSpecificationEmissiveSpectralType() : this(CxFModulePINVOKE.new_ColorSpaceSpecificationEmissiveSpectralType__SWIG_0(), true) {
  }

  public ColorSpaceSpecificationEmissiveSpectralType(ColorSpaceSpecificationEmissiveSpectralType ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceSpecificationEmissiveSpectralType__SWIG_1(ColorSpaceSpecificationEmissiveSpectralType.getCPtr(ar_rhs)), true) {
    // Native errors during the copy are held as pending and rethrown here after the new wrapper
    // has been built.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The clone wrapper owns its pointer (cMemoryOwn true); a zero pointer yields null.
  /// </summary>
  public override ColorSpaceSpecificationType clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveSpectralType_clone(swigCPtr);
    ColorSpaceSpecificationEmissiveSpectralType ret = (cPtr == IntPtr.Zero) ? null : new ColorSpaceSpecificationEmissiveSpectralType(cPtr, true);
    return ret;
  }

  public void swap(ColorSpaceSpecificationEmissiveSpectralType ar_rhs) {
    CxFModulePINVOKE.ColorSpaceSpecificationEmissiveSpectralType_swap(swigCPtr, ColorSpaceSpecificationEmissiveSpectralType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so it reads and writes one native value shared by the whole class, unlike getid, which
  /// asks a particular instance.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.ColorSpaceSpecificationEmissiveSpectralType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveSpectralType_id_get();
      // The text is copied out of the native pointer, which is not freed here.
      return Marshal.PtrToStringAnsi(cPtr);
	} 
  }

  public override string getid() {
    IntPtr ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveSpectralType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(ret);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveSpectralType_has_id(swigCPtr, a_id);
    return ret;
  }

  public GeometryChoiceType get_GeometryChoice() {
    // The wrapper is built with ownership false, so disposing it frees nothing, and it stays
    // usable only while the native side keeps that pointer valid.
    GeometryChoiceType ret = new GeometryChoiceType(CxFModulePINVOKE.ColorSpaceSpecificationEmissiveSpectralType_get_GeometryChoice__SWIG_0(swigCPtr), false);
    return ret;
  }

  public GeometryChoiceType assign_GeometryChoice(GeometryChoiceType a) {
    // The returned wrapper is non-owning as in get_GeometryChoice, and a native error during the
    // assignment is rethrown before it is returned.
    GeometryChoiceType ret = new GeometryChoiceType(CxFModulePINVOKE.ColorSpaceSpecificationEmissiveSpectralType_assign_GeometryChoice(swigCPtr, GeometryChoiceType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_ASTM_Table() {
    IntPtr r = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveSpectralType_get_ASTM_Table(swigCPtr);
    // The BSTR is copied into a managed string first and freed after, so the caller holds no
    // native memory; reversing these two steps would read freed memory.
    string ret = Marshal.PtrToStringBSTR(r);
    Marshal.FreeBSTR(r);
    return ret;
  }

  public elmx_error set_ASTM_Table(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationEmissiveSpectralType_set_ASTM_Table(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Eenum_ASTM_Table getenum_ASTM_Table() {
    // The native integer is cast without range checks, so an unrecognised value passes through as
    // a plain number, and 0 means unknown.
    Eenum_ASTM_Table ret = (Eenum_ASTM_Table)CxFModulePINVOKE.ColorSpaceSpecificationEmissiveSpectralType_getenum_ASTM_Table(swigCPtr);
    return ret;
  }

  public bool setenum_ASTM_Table(Eenum_ASTM_Table a_set) {
    // Returns a success flag, unlike set_ASTM_Table, which returns an error code and can also
    // throw.
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveSpectralType_setenum_ASTM_Table(swigCPtr, (int)a_set);
    return ret;
  }

  public bool isset_ASTM_Table() {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveSpectralType_isset_ASTM_Table(swigCPtr);
    return ret;
  }

  public void unset_ASTM_Table() {
    CxFModulePINVOKE.ColorSpaceSpecificationEmissiveSpectralType_unset_ASTM_Table(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveSpectralType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorSpaceSpecificationEmissiveSpectralType_reset(swigCPtr);
  }


  /// <summary>
  /// Value 0 is the unknown case, and 1 and 2 name the two table choices.
  /// </summary>
  public enum Eenum_ASTM_Table {
    EASTM_Table_unknown = 0,
    EASTM_Table__E308_Table5 = 1,
    EASTM_Table__E308_Table6 = 2
  }

}

}

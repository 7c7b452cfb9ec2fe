/*
 * Wraps a native spectral spectrum specification type that sits between the spectrum base and
 * ColorSpaceSpecificationSpectrumSpectral and carries a geometry choice and an ASTM table setting.
 * Instances from the public constructors or clone own their native object. Dispose or the
 * finalizer frees that object before the base Dispose runs. The ASTM table can be read and set as
 * a string or through Eenum_ASTM_Table, and isset_ASTM_Table and unset_ASTM_Table act on it
 * natively.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceSpecificationSpectrumSpectralType : ColorSpaceSpecificationSpectrumType {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer, while swigCPtr keeps the pointer that this class's native
  /// calls take.
  /// </summary>
  internal ColorSpaceSpecificationSpectrumSpectralType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceSpecificationSpectrumSpectralTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceSpecificationSpectrumSpectralType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceSpecificationSpectrumSpectralType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Only an owned, non-zero handle is deleted, and clearing the flag first keeps a repeated
      // Dispose from deleting twice.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceSpecificationSpectrumSpectralType(swigCPtr);
      }
      // Zeroing the handle makes any later call on this wrapper pass a null pointer.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceSpecificationSpectrumSpectralType() : this(CxFModulePINVOKE.new_ColorSpaceSpecificationSpectrumSpectralType__SWIG_0(), true) {
  }

  public ColorSpaceSpecificationSpectrumSpectralType(ColorSpaceSpecificationSpectrumSpectralType ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceSpecificationSpectrumSpectralType__SWIG_1(ColorSpaceSpecificationSpectrumSpectralType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The copy is wrapped with ownership true, so this wrapper frees it; a zero pointer
  /// yields null.
  /// </summary>
  public override ColorSpaceSpecificationType clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumSpectralType_clone(swigCPtr);
    ColorSpaceSpecificationSpectrumSpectralType ret = (cPtr == IntPtr.Zero) ? null : new ColorSpaceSpecificationSpectrumSpectralType(cPtr, true);
    return ret;
  }

  public void swap(ColorSpaceSpecificationSpectrumSpectralType ar_rhs) {
    CxFModulePINVOKE.ColorSpaceSpecificationSpectrumSpectralType_swap(swigCPtr, ColorSpaceSpecificationSpectrumSpectralType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and shared by every instance; the ANSI string stays native-owned and is not freed here.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.ColorSpaceSpecificationSpectrumSpectralType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumSpectralType_id_get();
      return Marshal.PtrToStringAnsi(cPtr);
    } 
  }

  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumSpectralType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(cPtr);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumSpectralType_has_id(swigCPtr, a_id);
    return ret;
  }

  public GeometryChoiceType get_GeometryChoice() {
    // The wrapper does not own the geometry choice, so disposing it leaves the native object in
    // place, and the pointer is wrapped without a zero check.
    GeometryChoiceType ret = new GeometryChoiceType(CxFModulePINVOKE.ColorSpaceSpecificationSpectrumSpectralType_get_GeometryChoice__SWIG_0(swigCPtr), false);
    return ret;
  }

  public GeometryChoiceType assign_GeometryChoice(GeometryChoiceType a) {
    // Passes a's handle to the native call and wraps the returned pointer without ownership; a
    // pending exception from the call is thrown before anything is returned.
    GeometryChoiceType ret = new GeometryChoiceType(CxFModulePINVOKE.ColorSpaceSpecificationSpectrumSpectralType_assign_GeometryChoice(swigCPtr, GeometryChoiceType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_ASTM_Table() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumSpectralType_get_ASTM_Table(swigCPtr);
    // The string is copied first and FreeBSTR runs second, because the native BSTR is released
    // here and must not be read afterwards.
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_ASTM_Table(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationSpectrumSpectralType_set_ASTM_Table(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Eenum_ASTM_Table getenum_ASTM_Table() {
    // A native int outside the listed members is kept as a raw enum value.
    Eenum_ASTM_Table ret = (Eenum_ASTM_Table)CxFModulePINVOKE.ColorSpaceSpecificationSpectrumSpectralType_getenum_ASTM_Table(swigCPtr);
    return ret;
  }

  public bool setenum_ASTM_Table(Eenum_ASTM_Table a_set) {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumSpectralType_setenum_ASTM_Table(swigCPtr, (int)a_set);
    return ret;
  }

  public bool isset_ASTM_Table() {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumSpectralType_isset_ASTM_Table(swigCPtr);
    return ret;
  }

  public void unset_ASTM_Table() {
    CxFModulePINVOKE.ColorSpaceSpecificationSpectrumSpectralType_unset_ASTM_Table(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumSpectralType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorSpaceSpecificationSpectrumSpectralType_reset(swigCPtr);
  }

  /// <summary>
  /// EASTM_Table_unknown is 0 and so is the enum's default value.
  /// </summary>
  public enum Eenum_ASTM_Table {
    EASTM_Table_unknown = 0,
    EASTM_Table__E308_Table5 = 1,
    EASTM_Table__E308_Table6 = 2
  }

}

}

/*
 * Wraps a native LCh color space object derived from ColorSpaceType, with its own derived pointer
 * and the ownership flag it inherits from the base. It exposes a class-wide identifier and a
 * per-instance identifier, an optional Name, a nested specification object and the three numeric
 * components L, C and H. Each accessor forwards one call to native code. Setters return an
 * elmx_error code, and only those taking a string or an object also rethrow a pending native
 * exception.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceCIELChType : ColorSpaceType {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer while this class keeps the original one, so each level
  /// calls native functions with the pointer type it expects.
  /// </summary>
  internal ColorSpaceCIELChType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceCIELChTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceCIELChType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceCIELChType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // The inherited ownership flag is cleared before the delete, so base.Dispose below finds it
      // false and does not delete the same native object a second time.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceCIELChType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceCIELChType() : this(CxFModulePINVOKE.new_ColorSpaceCIELChType__SWIG_0(), true) {
  }

  public ColorSpaceCIELChType(ColorSpaceCIELChType ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceCIELChType__SWIG_1(ColorSpaceCIELChType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override ColorSpaceType clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceCIELChType_clone(swigCPtr);
    // The clone is owned, so the managed side frees it on Dispose.
    ColorSpaceCIELChType ret = (cPtr == IntPtr.Zero) ? null : new ColorSpaceCIELChType(cPtr, true);
    return ret;
  }

  public void swap(ColorSpaceCIELChType ar_rhs) {
    CxFModulePINVOKE.ColorSpaceCIELChType_swap(swigCPtr, ColorSpaceCIELChType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This property is static and tied to no instance. The ANSI string is copied without freeing the
  /// native buffer, unlike the BSTR returned by get_Name.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.ColorSpaceCIELChType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.ColorSpaceCIELChType_id_get();
      string ret = Marshal.PtrToStringAnsi(cPtr);
      return ret;
    } 
  }

  public override string getid() {
    // The instance identifier is read as ANSI and not freed, so the native side keeps that buffer.
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceCIELChType_getid(swigCPtr);
    string ret = Marshal.PtrToStringAnsi(cPtr);
    return ret;
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.ColorSpaceCIELChType_has_id(swigCPtr, a_id);
    return ret;
  }

  public string get_Name() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceCIELChType_get_Name(swigCPtr);
    // The native BSTR is freed right after copying, so the returned string is managed memory only.
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceCIELChType_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name is optional: isset_Name reports whether it is present and unset_Name removes it.
  /// </summary>
  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorSpaceCIELChType_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ColorSpaceCIELChType_unset_Name(swigCPtr);
  }

  public ColorSpaceSpecificationSpectrumTristimulus get_ColorSpaceSpecificationSpectrumTristimulus() {
    // The specification comes back without ownership, so disposing this wrapper does not free the
    // native member.
    ColorSpaceSpecificationSpectrumTristimulus ret = new ColorSpaceSpecificationSpectrumTristimulus(CxFModulePINVOKE.ColorSpaceCIELChType_get_ColorSpaceSpecificationSpectrumTristimulus__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ColorSpaceSpecificationSpectrumTristimulus assign_ColorSpaceSpecificationSpectrumTristimulus(ColorSpaceSpecificationSpectrumTristimulus a) {
    // Passes a to the native assignment and wraps the returned pointer without ownership; a null a
    // reaches native code as a zero pointer.
    ColorSpaceSpecificationSpectrumTristimulus ret = new ColorSpaceSpecificationSpectrumTristimulus(CxFModulePINVOKE.ColorSpaceCIELChType_assign_ColorSpaceSpecificationSpectrumTristimulus(swigCPtr, ColorSpaceSpecificationSpectrumTristimulus.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double get_L() {
    double ret = CxFModulePINVOKE.ColorSpaceCIELChType_get_L(swigCPtr);
    return ret;
  }

  public elmx_error set_L(double a) {
    // The numeric setters return the native error code and do not check for a pending exception.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceCIELChType_set_L(swigCPtr, a);
    return ret;
  }

  public double get_C() {
    double ret = CxFModulePINVOKE.ColorSpaceCIELChType_get_C(swigCPtr);
    return ret;
  }

  public elmx_error set_C(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceCIELChType_set_C(swigCPtr, a);
    return ret;
  }

  public double get_H() {
    double ret = CxFModulePINVOKE.ColorSpaceCIELChType_get_H(swigCPtr);
    return ret;
  }

  public elmx_error set_H(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceCIELChType_set_H(swigCPtr, a);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpaceCIELChType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorSpaceCIELChType_reset(swigCPtr);
  }

}

}

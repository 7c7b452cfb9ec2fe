/*
 * Exposes the native data of an xyY emissive colour space: an optional name, the x, y and capital
 * Y coordinates as doubles, and a nested tristimulus specification. Every accessor forwards the
 * stored handle to CxFModulePINVOKE. Setters return the native status as elmx_error, and the calls
 * that pass strings or wrapper objects then rethrow any exception the native side left pending.
 * Copies come from the copy constructor or clone, and swap exchanges the contents of two native
 * objects.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceEmissiveCIExyYType : ColorSpaceType {
  private HandleRef swigCPtr;

  /// <summary>
  /// Passing the upcast pointer to the base lets inherited ColorSpaceType methods work on the same
  /// native object through a pointer of the base type.
  /// </summary>
  internal ColorSpaceEmissiveCIExyYType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceEmissiveCIExyYTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceEmissiveCIExyYType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceEmissiveCIExyYType() {
    Dispose();
  }

  /// <summary>
  /// Dispose may run twice, once explicitly and once from the finalizer. The lock plus the zeroed
  /// handle make the second run free nothing.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceEmissiveCIExyYType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceEmissiveCIExyYType() : this(CxFModulePINVOKE.new_ColorSpaceEmissiveCIExyYType__SWIG_0(), true) {
  }

  /// <summary>
  /// The native copy is made from ar_rhs first; a pending exception from that step is thrown only
  /// after the wrapper has been built.
  /// </summary>
  public ColorSpaceEmissiveCIExyYType(ColorSpaceEmissiveCIExyYType ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceEmissiveCIExyYType__SWIG_1(ColorSpaceEmissiveCIExyYType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override ColorSpaceType clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceEmissiveCIExyYType_clone(swigCPtr);
    // The clone is wrapped with ownership, so disposing of the returned wrapper frees the native
    // copy.
    ColorSpaceEmissiveCIExyYType ret = (cPtr == IntPtr.Zero) ? null : new ColorSpaceEmissiveCIExyYType(cPtr, true);
    return ret;
  }

  public void swap(ColorSpaceEmissiveCIExyYType ar_rhs) {
    CxFModulePINVOKE.ColorSpaceEmissiveCIExyYType_swap(swigCPtr, ColorSpaceEmissiveCIExyYType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The id is static and takes no handle, so it is not tied to any one instance; the getter copies
  /// an ANSI string out of native memory that this code never frees.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.ColorSpaceEmissiveCIExyYType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.ColorSpaceEmissiveCIExyYType_id_get();
      return Marshal.PtrToStringAnsi(cPtr);
    } 
  }

  /// <summary>
  /// Unlike the static id, this reads the id through the instance handle, so a call through a
  /// base-class reference reaches this override.
  /// </summary>
  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceEmissiveCIExyYType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(cPtr);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.ColorSpaceEmissiveCIExyYType_has_id(swigCPtr, a_id);
    return ret;
  }

  public string get_Name() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceEmissiveCIExyYType_get_Name(swigCPtr);
    // The BSTR is copied into a managed string and then freed, so the caller gets an independent
    // string with nothing to release.
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceEmissiveCIExyYType_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name is optional: isset_Name reports whether it holds a value, and unset_Name clears it again.
  /// </summary>
  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorSpaceEmissiveCIExyYType_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ColorSpaceEmissiveCIExyYType_unset_Name(swigCPtr);
  }

  public ColorSpaceSpecificationEmissiveTristimulus get_ColorSpaceSpecificationEmissiveTristimulus() {
    // The wrapper is created without ownership, so disposing it never deletes the nested
    // specification, which stays part of this object.
    ColorSpaceSpecificationEmissiveTristimulus ret = new ColorSpaceSpecificationEmissiveTristimulus(CxFModulePINVOKE.ColorSpaceEmissiveCIExyYType_get_ColorSpaceSpecificationEmissiveTristimulus__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ColorSpaceSpecificationEmissiveTristimulus assign_ColorSpaceSpecificationEmissiveTristimulus(ColorSpaceSpecificationEmissiveTristimulus a) {
    // The value passed in goes to native code, which may then leave a pending exception; the
    // wrapper returned afterwards does not own what it points to.
    ColorSpaceSpecificationEmissiveTristimulus ret = new ColorSpaceSpecificationEmissiveTristimulus(CxFModulePINVOKE.ColorSpaceEmissiveCIExyYType_assign_ColorSpaceSpecificationEmissiveTristimulus(swigCPtr, ColorSpaceSpecificationEmissiveTristimulus.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double get_X() {
    double ret = CxFModulePINVOKE.ColorSpaceEmissiveCIExyYType_get_X(swigCPtr);
    return ret;
  }

  public elmx_error set_X(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceEmissiveCIExyYType_set_X(swigCPtr, a);
    return ret;
  }

  public double get_Y() {
    double ret = CxFModulePINVOKE.ColorSpaceEmissiveCIExyYType_get_Y(swigCPtr);
    return ret;
  }

  public elmx_error set_Y(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceEmissiveCIExyYType_set_Y(swigCPtr, a);
    return ret;
  }

  public double get_CapY() {
    double ret = CxFModulePINVOKE.ColorSpaceEmissiveCIExyYType_get_CapY(swigCPtr);
    return ret;
  }

  public elmx_error set_CapY(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceEmissiveCIExyYType_set_CapY(swigCPtr, a);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpaceEmissiveCIExyYType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorSpaceEmissiveCIExyYType_reset(swigCPtr);
  }

}

}

/*
 * Wraps a native HSL colour-space object so managed code can read and set its name, hue,
 * saturation and lightness, plus one nested spectrum specification. Each instance keeps its own
 * native pointer beside the base class's upcast one. Dispose releases the native object once
 * before chaining to the base. String and object setters rethrow any exception the native side
 * left pending, while the numeric setters return only an elmx_error code.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;

public class ColorSpaceHSLType : ColorSpaceType {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the wrapper cannot be collected while a
  /// native call using it is running.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by ColorSpaceHSLTypeUpcast, while this level keeps the
  /// original. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  internal ColorSpaceHSLType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceHSLTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceHSLType obj) {
    // A null wrapper maps to a zero handle, so null passed to the copy constructor or to swap
    // reaches the native side as a zero pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceHSLType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Clearing the ownership flag before the delete means the delete happens at most once. An
      // owned instance deletes and zeroes its handle on the first call, and a later call from user
      // code or the finalizer finds a zero handle and skips the delete.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceHSLType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      // swigCMemOwn is the inherited field, so it is already false when the base Dispose runs.
      base.Dispose();
    }
  }

  public ColorSpaceHSLType() : this(CxFModulePINVOKE.new_ColorSpaceHSLType__SWIG_0(), true) {
  }

  public ColorSpaceHSLType(ColorSpaceHSLType ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceHSLType__SWIG_1(ColorSpaceHSLType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The clone wrapper is created with cMemoryOwn true, so disposing it frees the native
  /// copy; a zero pointer gives null.
  /// </summary>
  public override ColorSpaceType clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceHSLType_clone(swigCPtr);
    ColorSpaceHSLType ret = (cPtr == IntPtr.Zero) ? null : new ColorSpaceHSLType(cPtr, true);
    return ret;
  }

  public void swap(ColorSpaceHSLType ar_rhs) {
    CxFModulePINVOKE.ColorSpaceHSLType_swap(swigCPtr, ColorSpaceHSLType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static: get and set reach one native value for the class, whereas getid below reads through
  /// this instance's pointer.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.ColorSpaceHSLType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.ColorSpaceHSLType_id_get();
      return Marshal.PtrToStringAnsi(cPtr);
    } 
  }

  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceHSLType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(cPtr);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.ColorSpaceHSLType_has_id(swigCPtr, a_id);
    return ret;
  }

  public string get_Name() {
    IntPtr ret = CxFModulePINVOKE.ColorSpaceHSLType_get_Name(swigCPtr);
    // The BSTR is copied into a managed string before FreeBSTR releases it, so the returned string
    // outlives the native buffer.
    string ret2 = Marshal.PtrToStringBSTR(ret);
    Marshal.FreeBSTR(ret);
    return ret2;
  }

  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceHSLType_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorSpaceHSLType_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ColorSpaceHSLType_unset_Name(swigCPtr);
  }

  public ColorSpaceSpecificationSpectrumGeneric get_ColorSpaceSpecificationSpectrumGeneric() {
    // Built with cMemoryOwn false, so disposing the returned wrapper does not delete the native
    // element.
    ColorSpaceSpecificationSpectrumGeneric ret = new ColorSpaceSpecificationSpectrumGeneric(CxFModulePINVOKE.ColorSpaceHSLType_get_ColorSpaceSpecificationSpectrumGeneric__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ColorSpaceSpecificationSpectrumGeneric assign_ColorSpaceSpecificationSpectrumGeneric(ColorSpaceSpecificationSpectrumGeneric a) {
    ColorSpaceSpecificationSpectrumGeneric ret = new ColorSpaceSpecificationSpectrumGeneric(CxFModulePINVOKE.ColorSpaceHSLType_assign_ColorSpaceSpecificationSpectrumGeneric(swigCPtr, ColorSpaceSpecificationSpectrumGeneric.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double get_Hue() {
    double ret = CxFModulePINVOKE.ColorSpaceHSLType_get_Hue(swigCPtr);
    return ret;
  }

  public elmx_error set_Hue(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceHSLType_set_Hue(swigCPtr, a);
    return ret;
  }

  public double get_Saturation() {
    double ret = CxFModulePINVOKE.ColorSpaceHSLType_get_Saturation(swigCPtr);
    return ret;
  }

  public elmx_error set_Saturation(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceHSLType_set_Saturation(swigCPtr, a);
    return ret;
  }

  public double get_Lightness() {
    double ret = CxFModulePINVOKE.ColorSpaceHSLType_get_Lightness(swigCPtr);
    return ret;
  }

  public elmx_error set_Lightness(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceHSLType_set_Lightness(swigCPtr, a);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpaceHSLType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorSpaceHSLType_reset(swigCPtr);
  }

}

}

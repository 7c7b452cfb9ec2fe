/*
 * Exposes the fields of a native color-space record through CxFModulePINVOKE: a name, an embedded
 * tristimulus specification, four double channels (Red, Green, Blue, Alpha) and a color depth,
 * given both as text and as an enum. Optional fields come with isset_ and unset_ pairs. Setters
 * return the native elmx_error, and the string setters also rethrow any exception the native call
 * leaves pending. BSTR results are copied into managed strings and freed at once, while the id
 * strings are read as ANSI without freeing. is_occurs_ok and reset act on the whole native record.
 */
namespace com.privilio.v2 {
	using System;
	using System.Runtime.InteropServices;

public class ColorSpaceAdobeWideGamutRGBType : ColorSpaceType {
  private HandleRef swigCPtr;

  internal ColorSpaceAdobeWideGamutRGBType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceAdobeWideGamutRGBType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceAdobeWideGamutRGBType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Only a wrapper created with ownership deletes the native object, and clearing the flag
      // first stops a repeated Dispose from deleting twice.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceAdobeWideGamutRGBType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceAdobeWideGamutRGBType() : this(CxFModulePINVOKE.new_ColorSpaceAdobeWideGamutRGBType__SWIG_0(), true) {
  }

  public  ColorSpaceAdobeWideGamutRGBType(ColorSpaceAdobeWideGamutRGBType ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceAdobeWideGamutRGBType__SWIG_1(ColorSpaceAdobeWideGamutRGBType.getCPtr(ar_rhs)), true) {
    // A null ar_rhs reaches the native copy as a zero handle through getCPtr, and any exception
    // the native copy leaves pending is thrown here after construction.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The clone is wrapped with ownership, so disposing the returned wrapper deletes the
  /// native clone. A zero pointer gives null.
  /// </summary>
  public override ColorSpaceType clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBType_clone(swigCPtr);
    ColorSpaceAdobeWideGamutRGBType ret = (cPtr == IntPtr.Zero) ? null : new ColorSpaceAdobeWideGamutRGBType(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Exchanges native contents with ar_rhs, and rethrows any exception the native swap leaves
  /// pending.
  /// </summary>
  public void swap(ColorSpaceAdobeWideGamutRGBType ar_rhs) {
    CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBType_swap(swigCPtr, ColorSpaceAdobeWideGamutRGBType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The value belongs to the class rather than to any instance, since neither accessor uses
  /// swigCPtr.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBType_id_get();
      // Read as ANSI and not freed here, unlike the BSTR getters below.
      return Marshal.PtrToStringAnsi(cPtr);
    } 
  }

  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(cPtr);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBType_has_id(swigCPtr, a_id);
    return ret;
  }

  public string get_Name() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBType_get_Name(swigCPtr);
    System.String ret;
    // The BSTR is copied into a managed string and then freed, so each call releases its own
    // native buffer.
    ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBType_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBType_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBType_unset_Name(swigCPtr);
  }

  public ColorSpaceSpecificationSpectrumTristimulus get_ColorSpaceSpecificationSpectrumTristimulus() {
    // Wrapped with cMemoryOwn false, so disposing the returned object does not delete the native
    // object it refers to.
    ColorSpaceSpecificationSpectrumTristimulus ret = new ColorSpaceSpecificationSpectrumTristimulus(CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBType_get_ColorSpaceSpecificationSpectrumTristimulus__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ColorSpaceSpecificationSpectrumTristimulus assign_ColorSpaceSpecificationSpectrumTristimulus(ColorSpaceSpecificationSpectrumTristimulus a) {
    // Also returns a non-owning wrapper, and any pending native exception is thrown before that
    // wrapper is returned.
    ColorSpaceSpecificationSpectrumTristimulus ret = new ColorSpaceSpecificationSpectrumTristimulus(CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBType_assign_ColorSpaceSpecificationSpectrumTristimulus(swigCPtr, ColorSpaceSpecificationSpectrumTristimulus.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double get_Red() {
    double ret = CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBType_get_Red(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The numeric setters check for no pending exception, so a failure shows only in the returned
  /// elmx_error.
  /// </summary>
  public elmx_error set_Red(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBType_set_Red(swigCPtr, a);
    return ret;
  }

  public double get_Green() {
    double ret = CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBType_get_Green(swigCPtr);
    return ret;
  }

  public elmx_error set_Green(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBType_set_Green(swigCPtr, a);
    return ret;
  }

  public double get_Blue() {
    double ret = CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBType_get_Blue(swigCPtr);
    return ret;
  }

  public elmx_error set_Blue(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBType_set_Blue(swigCPtr, a);
    return ret;
  }

  public double get_Alpha() {
    double ret = CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBType_get_Alpha(swigCPtr);
    return ret;
  }

  public elmx_error set_Alpha(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBType_set_Alpha(swigCPtr, a);
    return ret;
  }

  public bool isset_Alpha() {
    bool ret = CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBType_isset_Alpha(swigCPtr);
    return ret;
  }

  public void unset_Alpha() {
    CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBType_unset_Alpha(swigCPtr);
  }

  public string get_ColorDepth() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBType_get_ColorDepth(swigCPtr);
    System.String ret;
    ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_ColorDepth(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBType_set_ColorDepth(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int is cast straight to Eenum_ColorDepth, and a value outside the declared members
  /// still casts, giving an unnamed enum value.
  /// </summary>
  public ColorSpaceAdobeWideGamutRGBType.Eenum_ColorDepth getenum_ColorDepth() {
    ColorSpaceAdobeWideGamutRGBType.Eenum_ColorDepth ret = (ColorSpaceAdobeWideGamutRGBType.Eenum_ColorDepth)CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBType_getenum_ColorDepth(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Passes the member's integer value, e.g. EColorDepth__ColorDepth_16 as 3, and returns the
  /// native bool result.
  /// </summary>
  public bool setenum_ColorDepth(ColorSpaceAdobeWideGamutRGBType.Eenum_ColorDepth a_set) {
    bool ret = CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBType_setenum_ColorDepth(swigCPtr, (int)a_set);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBType_reset(swigCPtr);
  }

  /// <summary>
  /// Members take the default values 0 to 4 in order, with EColorDepth_unknown as 0, and they cross
  /// to the native side as plain ints.
  /// </summary>
  public enum Eenum_ColorDepth {
    EColorDepth_unknown,
    EColorDepth__ColorDepth_Infinite,
    EColorDepth__ColorDepth_8,
    EColorDepth__ColorDepth_16,
    EColorDepth__ColorDepth_32
  }
}

}

/*
 * Exposes an Adobe RGB color-space record held in native memory, with each getter and setter
 * forwarding through swigCPtr to one native call. Red, Green and Blue are plain doubles, Name and
 * Alpha also have isset and unset calls, and ColorDepth can be read as text or as
 * Eenum_ColorDepth. Setters report elmx_error, and those taking strings or objects also rethrow
 * any exception queued by the native call. Nested objects come back as non-owning wrappers, while
 * clone returns an owning one.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceAdobeRGBType : ColorSpaceType {
  private HandleRef swigCPtr;

  /// <summary>
  /// Two handles coexist: the base is built on the pointer converted to ColorSpaceType, and
  /// swigCPtr keeps the original for this class's native calls, both governed by the one inherited
  /// ownership flag.
  /// </summary>
  internal ColorSpaceAdobeRGBType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceAdobeRGBTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceAdobeRGBType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceAdobeRGBType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Deletes only when this wrapper owns the memory; wrappers built with cMemoryOwn false, such
      // as those returned by getters, never free native memory.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // The flag is cleared before the native delete so that a repeated Dispose skips deletion,
        // and base.Dispose below sees the flag already cleared.
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceAdobeRGBType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// These cross to native code as ints in declaration order, so unknown is 0 and
  /// EColorDepth__ColorDepth_16 is 3.
  /// </summary>
  public enum Eenum_ColorDepth {
    EColorDepth_unknown,
    EColorDepth__ColorDepth_Infinite,
    EColorDepth__ColorDepth_8,
    EColorDepth__ColorDepth_16,
    EColorDepth__ColorDepth_32
  }

  public ColorSpaceAdobeRGBType() : this(CxFModulePINVOKE.new_ColorSpaceAdobeRGBType__SWIG_0(), true) {
  }

  public ColorSpaceAdobeRGBType(ColorSpaceAdobeRGBType ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceAdobeRGBType__SWIG_1(ColorSpaceAdobeRGBType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper owns the native clone, so disposing it frees that memory. A
  /// zero pointer yields null.
  /// </summary>
  public override ColorSpaceType clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceAdobeRGBType_clone(swigCPtr);
    ColorSpaceAdobeRGBType ret = (cPtr == IntPtr.Zero) ? null : new ColorSpaceAdobeRGBType(cPtr, true);
    return ret;
  }

  /// <summary>
  /// A null ar_rhs is passed as a zero pointer, and any exception the native swap queues is thrown
  /// here.
  /// </summary>
  public void swap(ColorSpaceAdobeRGBType ar_rhs) {
    CxFModulePINVOKE.ColorSpaceAdobeRGBType_swap(swigCPtr, ColorSpaceAdobeRGBType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Being static, it reads and writes a value not tied to any instance; the getter reads the
  /// pointer as an ANSI string and does not free it.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.ColorSpaceAdobeRGBType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.ColorSpaceAdobeRGBType_id_get();
      string ret = Marshal.PtrToStringAnsi(cPtr);
      return ret;
    } 
  }

  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceAdobeRGBType_getid(swigCPtr);
    string ret = Marshal.PtrToStringAnsi(cPtr);
    return ret;
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.ColorSpaceAdobeRGBType_has_id(swigCPtr, a_id);
    return ret;
  }

  /// <summary>
  /// The native call returns a BSTR that this method owns, so the text is copied into a managed
  /// string first and only then freed.
  /// </summary>
  public string get_Name() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceAdobeRGBType_get_Name(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_Name(string av_Name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceAdobeRGBType_set_Name(swigCPtr, av_Name);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorSpaceAdobeRGBType_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ColorSpaceAdobeRGBType_unset_Name(swigCPtr);
  }

  /// <summary>
  /// The returned wrapper is built with the ownership flag false, as is the one returned by
  /// assign_ColorSpaceSpecificationSpectrumTristimulus.
  /// </summary>
  public ColorSpaceSpecificationSpectrumTristimulus get_ColorSpaceSpecificationSpectrumTristimulus() {
    ColorSpaceSpecificationSpectrumTristimulus ret = new ColorSpaceSpecificationSpectrumTristimulus(CxFModulePINVOKE.ColorSpaceAdobeRGBType_get_ColorSpaceSpecificationSpectrumTristimulus__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ColorSpaceSpecificationSpectrumTristimulus assign_ColorSpaceSpecificationSpectrumTristimulus(ColorSpaceSpecificationSpectrumTristimulus av_assign) {
    // A null av_assign reaches native code as a zero pointer, and a queued native exception is
    // rethrown before the result is returned.
    ColorSpaceSpecificationSpectrumTristimulus ret = new ColorSpaceSpecificationSpectrumTristimulus(CxFModulePINVOKE.ColorSpaceAdobeRGBType_assign_ColorSpaceSpecificationSpectrumTristimulus(swigCPtr, ColorSpaceSpecificationSpectrumTristimulus.getCPtr(av_assign)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double get_Red() {
    double ret = CxFModulePINVOKE.ColorSpaceAdobeRGBType_get_Red(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The numeric setters do not check for a queued native exception, so their elmx_error result is
  /// the only failure signal.
  /// </summary>
  public elmx_error set_Red(double av_Red) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceAdobeRGBType_set_Red(swigCPtr, av_Red);
    return ret;
  }

  public double get_Green() {
    double ret = CxFModulePINVOKE.ColorSpaceAdobeRGBType_get_Green(swigCPtr);
    return ret;
  }

  public elmx_error set_Green(double av_Green) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceAdobeRGBType_set_Green(swigCPtr, av_Green);
    return ret;
  }

  public double get_Blue() {
    double ret = CxFModulePINVOKE.ColorSpaceAdobeRGBType_get_Blue(swigCPtr);
    return ret;
  }

  public elmx_error set_Blue(double av_Blue) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceAdobeRGBType_set_Blue(swigCPtr, av_Blue);
    return ret;
  }

  public double get_Alpha() {
    double ret = CxFModulePINVOKE.ColorSpaceAdobeRGBType_get_Alpha(swigCPtr);
    return ret;
  }

  public elmx_error set_Alpha(double av_Alpha) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceAdobeRGBType_set_Alpha(swigCPtr, av_Alpha);
    return ret;
  }

  public bool isset_Alpha() {
    bool ret = CxFModulePINVOKE.ColorSpaceAdobeRGBType_isset_Alpha(swigCPtr);
    return ret;
  }

  public void unset_Alpha() {
    CxFModulePINVOKE.ColorSpaceAdobeRGBType_unset_Alpha(swigCPtr);
  }

  public string get_ColorDepth() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceAdobeRGBType_get_ColorDepth(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_ColorDepth(string av_ColorDepth) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceAdobeRGBType_set_ColorDepth(swigCPtr, av_ColorDepth);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ColorSpaceAdobeRGBType.Eenum_ColorDepth getenum_ColorDepth() {
    // The native int is cast unchecked, so a value outside 0 to 4 becomes an unnamed enum value
    // rather than an error.
    ColorSpaceAdobeRGBType.Eenum_ColorDepth ret = (ColorSpaceAdobeRGBType.Eenum_ColorDepth)CxFModulePINVOKE.ColorSpaceAdobeRGBType_getenum_ColorDepth(swigCPtr);
    return ret;
  }

  public bool setenum_ColorDepth(ColorSpaceAdobeRGBType.Eenum_ColorDepth a_set) {
    // Passes the enum's ordinal, for example EColorDepth__ColorDepth_8 as 2, and returns the
    // native bool unchanged.
    bool ret = CxFModulePINVOKE.ColorSpaceAdobeRGBType_setenum_ColorDepth(swigCPtr, (int)a_set);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpaceAdobeRGBType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorSpaceAdobeRGBType_reset(swigCPtr);
  }

}

}

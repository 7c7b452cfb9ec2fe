/*
 * Wraps a native RGB color-space type and exposes its name, red, green, blue, alpha and
 * color-depth fields, plus clone, swap and reset, through P/Invoke calls on the pointer in
 * swigCPtr. The base class gets an upcast of the same pointer. Dispose deletes the native object
 * only when this wrapper owns it, then chains to the base. String fields arrive as BSTRs that are
 * copied and freed, while the static id and getid are read as ANSI text. Color depth can be read
 * or written either as text or as the Eenum_ColorDepth enum.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v2 {

public class ColorSpaceRGBType : ColorSpaceType {
  private HandleRef swigCPtr;

  internal ColorSpaceRGBType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceRGBTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so callers may pass null and the native side receives a
  /// null pointer.
  /// </summary>
  internal static HandleRef getCPtr(ColorSpaceRGBType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceRGBType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceRGBType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceRGBType() : this(CxFModulePINVOKE.new_ColorSpaceRGBType__SWIG_0(), true) {
  }

  /// <summary>
  /// The new native object is owned by this wrapper; any error the native copy records is rethrown
  /// once construction completes.
  /// </summary>
  public ColorSpaceRGBType(ColorSpaceRGBType ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceRGBType__SWIG_1(ColorSpaceRGBType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override ColorSpaceType clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceRGBType_clone(swigCPtr);
    // The clone is wrapped with ownership, so disposing this wrapper deletes the native
    // copy.
    ColorSpaceRGBType ret = (cPtr == IntPtr.Zero) ? null : new ColorSpaceRGBType(cPtr, true);
    return ret;
  }

  public void swap(ColorSpaceRGBType ar_rhs) {
    CxFModulePINVOKE.ColorSpaceRGBType_swap(swigCPtr, ColorSpaceRGBType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static string id {
    set {
      CxFModulePINVOKE.ColorSpaceRGBType_id_set(value);
    } 
    get {
      IntPtr ret = CxFModulePINVOKE.ColorSpaceRGBType_id_get();
      return Marshal.PtrToStringAnsi(ret);
    } 
  }

  public override string getid() {
    IntPtr ret = CxFModulePINVOKE.ColorSpaceRGBType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(ret);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.ColorSpaceRGBType_has_id(swigCPtr, a_id);
    return ret;
  }

  public string get_Name() {
    IntPtr ret = CxFModulePINVOKE.ColorSpaceRGBType_get_Name(swigCPtr);
    // PtrToStringBSTR copies the text before FreeBSTR releases the native buffer, which is why the
    // free must come second.
    string str = Marshal.PtrToStringBSTR(ret);
    Marshal.FreeBSTR(ret);
    return str;
  }

  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceRGBType_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorSpaceRGBType_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ColorSpaceRGBType_unset_Name(swigCPtr);
  }

  public ColorSpaceSpecificationSpectrumTristimulus get_ColorSpaceSpecificationSpectrumTristimulus() {
    // The returned child is wrapped with cMemoryOwn false, so it is marked as not owning the
    // native object it points to.
    ColorSpaceSpecificationSpectrumTristimulus ret = new ColorSpaceSpecificationSpectrumTristimulus(CxFModulePINVOKE.ColorSpaceRGBType_get_ColorSpaceSpecificationSpectrumTristimulus__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ColorSpaceSpecificationSpectrumTristimulus assign_ColorSpaceSpecificationSpectrumTristimulus(ColorSpaceSpecificationSpectrumTristimulus a) {
    // Passes the child's native pointer, or a zero pointer when a is null, and wraps the result as
    // not owned; a pending native error is rethrown before returning.
    ColorSpaceSpecificationSpectrumTristimulus ret = new ColorSpaceSpecificationSpectrumTristimulus(CxFModulePINVOKE.ColorSpaceRGBType_assign_ColorSpaceSpecificationSpectrumTristimulus(swigCPtr, ColorSpaceSpecificationSpectrumTristimulus.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double get_Red() {
    double ret = CxFModulePINVOKE.ColorSpaceRGBType_get_Red(swigCPtr);
    return ret;
  }

  public elmx_error set_Red(double a) {
    // The red, green, blue and alpha setters return the native status code and, unlike the string
    // setters, do not check for a pending exception.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceRGBType_set_Red(swigCPtr, a);
    return ret;
  }

  public double get_Green() {
    double ret = CxFModulePINVOKE.ColorSpaceRGBType_get_Green(swigCPtr);
    return ret;
  }

  public elmx_error set_Green(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceRGBType_set_Green(swigCPtr, a);
    return ret;
  }

  public double get_Blue() {
    double ret = CxFModulePINVOKE.ColorSpaceRGBType_get_Blue(swigCPtr);
    return ret;
  }

  public elmx_error set_Blue(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceRGBType_set_Blue(swigCPtr, a);
    return ret;
  }

  public double get_Alpha() {
    double ret = CxFModulePINVOKE.ColorSpaceRGBType_get_Alpha(swigCPtr);
    return ret;
  }

  public elmx_error set_Alpha(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceRGBType_set_Alpha(swigCPtr, a);
    return ret;
  }

  public bool isset_Alpha() {
    // Among the channels, only alpha has isset and unset, so red, green and blue cannot be marked
    // absent through this wrapper.
    bool ret = CxFModulePINVOKE.ColorSpaceRGBType_isset_Alpha(swigCPtr);
    return ret;
  }

  public void unset_Alpha() {
    CxFModulePINVOKE.ColorSpaceRGBType_unset_Alpha(swigCPtr);
  }

  public string get_ColorDepth() {
    IntPtr ret = CxFModulePINVOKE.ColorSpaceRGBType_get_ColorDepth(swigCPtr);
    string str = Marshal.PtrToStringBSTR(ret);
    Marshal.FreeBSTR(ret);
    return str;
  }

  public elmx_error set_ColorDepth(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceRGBType_set_ColorDepth(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Eenum_ColorDepth getenum_ColorDepth() {
    // The native int is cast straight to the enum, so a value outside 0 to 4 yields an
    // Eenum_ColorDepth that matches no named member.
    Eenum_ColorDepth ret = (Eenum_ColorDepth)CxFModulePINVOKE.ColorSpaceRGBType_getenum_ColorDepth(swigCPtr);
    return ret;
  }

  public bool setenum_ColorDepth(Eenum_ColorDepth a_set) {
    bool ret = CxFModulePINVOKE.ColorSpaceRGBType_setenum_ColorDepth(swigCPtr, (int)a_set);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpaceRGBType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorSpaceRGBType_reset(swigCPtr);
  }

  /// <summary>
  /// Members take the default values 0 to 4 in declaration order, EColorDepth_unknown being 0, so
  /// reordering them changes the ints exchanged with the native calls.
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

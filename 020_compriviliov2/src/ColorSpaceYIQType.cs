namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceYIQType : ColorSpaceType {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer, and this level keeps its own pointer for its native calls.
  /// </summary>
  internal ColorSpaceYIQType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceYIQTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceYIQType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceYIQType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Ownership is cleared before the delete, so base.Dispose below does not delete the same
      // object again.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceYIQType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceYIQType() : this(CxFModulePINVOKE.new_ColorSpaceYIQType__SWIG_0(), true) {
  }

  public ColorSpaceYIQType(ColorSpaceYIQType ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceYIQType__SWIG_1(ColorSpaceYIQType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override ColorSpaceType clone() {
    // Because ColorSpaceYIQ does not override this method, cloning one of those objects also
    // returns a ColorSpaceYIQType wrapper. A zero pointer from native code yields null.
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceYIQType_clone(swigCPtr);
    // The clone is wrapped with ownership, so disposing it frees the native copy.
    ColorSpaceYIQType ret = (cPtr == IntPtr.Zero) ? null : new ColorSpaceYIQType(cPtr, true);
    return ret;
  }

  public void swap(ColorSpaceYIQType ar_rhs) {
    CxFModulePINVOKE.ColorSpaceYIQType_swap(swigCPtr, ColorSpaceYIQType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This property is static and not tied to an instance. The ANSI string is copied, and the native
  /// buffer is left in place.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.ColorSpaceYIQType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.ColorSpaceYIQType_id_get();
      string ret = Marshal.PtrToStringAnsi(cPtr);
      return ret;
    } 
  }

  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceYIQType_getid(swigCPtr);
    string ret = Marshal.PtrToStringAnsi(cPtr);
    return ret;
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.ColorSpaceYIQType_has_id(swigCPtr, a_id);
    return ret;
  }

  public string get_Name() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceYIQType_get_Name(swigCPtr);
    // The BSTR is freed after copying, so the caller receives managed memory only.
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceYIQType_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorSpaceYIQType_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ColorSpaceYIQType_unset_Name(swigCPtr);
  }

  public ColorSpaceSpecificationSpectrumGeneric get_ColorSpaceSpecificationSpectrumGeneric() {
    // The wrapper is non-owning, so the native specification outlives its disposal.
    ColorSpaceSpecificationSpectrumGeneric ret = new ColorSpaceSpecificationSpectrumGeneric(CxFModulePINVOKE.ColorSpaceYIQType_get_ColorSpaceSpecificationSpectrumGeneric__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ColorSpaceSpecificationSpectrumGeneric assign_ColorSpaceSpecificationSpectrumGeneric(ColorSpaceSpecificationSpectrumGeneric a) {
    // Wraps the assignment result without ownership and rethrows any exception native code
    // recorded.
    ColorSpaceSpecificationSpectrumGeneric ret = new ColorSpaceSpecificationSpectrumGeneric(CxFModulePINVOKE.ColorSpaceYIQType_assign_ColorSpaceSpecificationSpectrumGeneric(swigCPtr, ColorSpaceSpecificationSpectrumGeneric.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double get_Y() {
    double ret = CxFModulePINVOKE.ColorSpaceYIQType_get_Y(swigCPtr);
    return ret;
  }

  public elmx_error set_Y(double a) {
    // The numeric setters return the native error code with no pending-exception check.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceYIQType_set_Y(swigCPtr, a);
    return ret;
  }

  public double get_I() {
    double ret = CxFModulePINVOKE.ColorSpaceYIQType_get_I(swigCPtr);
    return ret;
  }

  public elmx_error set_I(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceYIQType_set_I(swigCPtr, a);
    return ret;
  }

  public double get_Q() {
    double ret = CxFModulePINVOKE.ColorSpaceYIQType_get_Q(swigCPtr);
    return ret;
  }

  public elmx_error set_Q(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceYIQType_set_Q(swigCPtr, a);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpaceYIQType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorSpaceYIQType_reset(swigCPtr);
  }

}

}

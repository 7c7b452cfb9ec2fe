/*
 * Wraps a native NCS color-space type and exposes its fields through get, set, isset and unset
 * calls, each forwarding the stored native pointer to a P/Invoke entry point. The pointer is held
 * in swigCPtr, while the base class receives an upcast of it, so both levels refer to one native
 * object. Strings come back either as ANSI pointers read in place or as BSTRs that are copied and
 * then freed. Calls that can raise a native error check SWIGPendingException afterwards and
 * rethrow it as a managed exception.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v2 {

public class ColorSpaceNCSType : ColorSpaceType {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor is given the pointer converted to its own type, and this level keeps the
  /// unconverted pointer for its own native calls.
  /// </summary>
  internal ColorSpaceNCSType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceNCSTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of a
  /// NullReferenceException occurring here.
  /// </summary>
  internal static HandleRef getCPtr(ColorSpaceNCSType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceNCSType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceNCSType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceNCSType() : this(CxFModulePINVOKE.new_ColorSpaceNCSType__SWIG_0(), true) {
  }

  public ColorSpaceNCSType(ColorSpaceNCSType ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceNCSType__SWIG_1(ColorSpaceNCSType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override ColorSpaceType clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceNCSType_clone(swigCPtr);
    // Owning wrapper; the clone's native copy is freed with it.
    ColorSpaceNCSType ret = (cPtr == IntPtr.Zero) ? null : new ColorSpaceNCSType(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Passes both native pointers to the native swap; a null ar_rhs becomes a zero pointer, and any
  /// pending native error is rethrown afterwards.
  /// </summary>
  public void swap(ColorSpaceNCSType ar_rhs) {
    CxFModulePINVOKE.ColorSpaceNCSType_swap(swigCPtr, ColorSpaceNCSType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so no instance pointer is passed; the value is read and written for the class as a
  /// whole.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.ColorSpaceNCSType_id_set(value);
    } 
    get {
      IntPtr ret = CxFModulePINVOKE.ColorSpaceNCSType_id_get();
      return Marshal.PtrToStringAnsi(ret);
    } 
  }

  public override string getid() {
    IntPtr ret = CxFModulePINVOKE.ColorSpaceNCSType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(ret);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.ColorSpaceNCSType_has_id(swigCPtr, a_id);
    return ret;
  }

  public string get_Name() {
    IntPtr ret = CxFModulePINVOKE.ColorSpaceNCSType_get_Name(swigCPtr);
    // The BSTR is copied into a managed string before FreeBSTR releases it, so these two lines
    // must stay in this order.
    string str = Marshal.PtrToStringBSTR(ret);
    Marshal.FreeBSTR(ret);
    return str;
  }

  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceNCSType_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorSpaceNCSType_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ColorSpaceNCSType_unset_Name(swigCPtr);
  }

  public ColorSpaceSpecificationSpectrumGeneric get_ColorSpaceSpecificationSpectrumGeneric() {
    // Wrapped with cMemoryOwn false, marking the returned native child as not owned by the new
    // wrapper.
    ColorSpaceSpecificationSpectrumGeneric ret = new ColorSpaceSpecificationSpectrumGeneric(CxFModulePINVOKE.ColorSpaceNCSType_get_ColorSpaceSpecificationSpectrumGeneric__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ColorSpaceSpecificationSpectrumGeneric assign_ColorSpaceSpecificationSpectrumGeneric(ColorSpaceSpecificationSpectrumGeneric a) {
    ColorSpaceSpecificationSpectrumGeneric ret = new ColorSpaceSpecificationSpectrumGeneric(CxFModulePINVOKE.ColorSpaceNCSType_assign_ColorSpaceSpecificationSpectrumGeneric(swigCPtr, ColorSpaceSpecificationSpectrumGeneric.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_ColorName() {
    IntPtr ret = CxFModulePINVOKE.ColorSpaceNCSType_get_ColorName(swigCPtr);
    string str = Marshal.PtrToStringBSTR(ret);
    Marshal.FreeBSTR(ret);
    return str;
  }

  public elmx_error set_ColorName(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceNCSType_set_ColorName(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpaceNCSType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorSpaceNCSType_reset(swigCPtr);
  }

}

}

/*
 * Wraps a native function object holding two double parameters, l and c, plus a class-wide
 * identifier and per-instance id queries that override FunctionType. It can be copied, cloned,
 * swapped with another instance and reset. Its two setters report problems through an elmx_error
 * code. Dispose frees the native object first when owned, then chains to the FunctionType wrapper.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class FunctionDEcmcType : FunctionType {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base is given the pointer converted to FunctionType, while this wrapper keeps the original
  /// for its own calls.
  /// </summary>
  internal FunctionDEcmcType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.FunctionDEcmcTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FunctionDEcmcType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FunctionDEcmcType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Clearing the flag before the delete keeps the chained base.Dispose from deleting the same
      // object again.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_FunctionDEcmcType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public FunctionDEcmcType() : this(CxFModulePINVOKE.new_FunctionDEcmcType__SWIG_0(), true) {
  }

  public FunctionDEcmcType(FunctionDEcmcType ar_rhs) : this(CxFModulePINVOKE.new_FunctionDEcmcType__SWIG_1(FunctionDEcmcType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The clone wrapper is made with cMemoryOwn true, so disposing it frees the native copy;
  /// a zero pointer gives null.
  /// </summary>
  public override FunctionType clone() {
    IntPtr cPtr = CxFModulePINVOKE.FunctionDEcmcType_clone(swigCPtr);
    FunctionDEcmcType ret = (cPtr == IntPtr.Zero) ? null : new FunctionDEcmcType(cPtr, true);
    return ret;
  }

  public void swap(FunctionDEcmcType ar_rhs) {
    CxFModulePINVOKE.FunctionDEcmcType_swap(swigCPtr, FunctionDEcmcType.getCPtr(ar_rhs));
    // Any native error raised by the swap is rethrown here as a managed exception.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// One native value shared by the whole class; getid asks a single instance instead.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.FunctionDEcmcType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.FunctionDEcmcType_id_get();
      // Copies the native text without freeing the pointer.
      return Marshal.PtrToStringAnsi(cPtr);
	} 
  }

  public override string getid() {
    IntPtr ret = CxFModulePINVOKE.FunctionDEcmcType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(ret);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.FunctionDEcmcType_has_id(swigCPtr, a_id);
    return ret;
  }

  public double get_Param_l() {
    double ret = CxFModulePINVOKE.FunctionDEcmcType_get_Param_l(swigCPtr);
    return ret;
  }

  public elmx_error set_Param_l(double a) {
    // No pending exception is checked here, so failures surface only through the returned code;
    // set_Param_c behaves the same way.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionDEcmcType_set_Param_l(swigCPtr, a);
    return ret;
  }

  public double get_Param_c() {
    double ret = CxFModulePINVOKE.FunctionDEcmcType_get_Param_c(swigCPtr);
    return ret;
  }

  public elmx_error set_Param_c(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionDEcmcType_set_Param_c(swigCPtr, a);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.FunctionDEcmcType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.FunctionDEcmcType_reset(swigCPtr);
  }

}

}

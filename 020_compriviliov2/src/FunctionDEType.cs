/*
 * Wraps a native DE function type under FunctionType, keeping its own handle next to the base
 * handle and relying on the base ownership flag. It forwards cloning, swapping, id queries,
 * occurrence checking and reset to native code.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class FunctionDEType : FunctionType {
  private HandleRef swigCPtr;

  internal FunctionDEType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.FunctionDETypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FunctionDEType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FunctionDEType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_FunctionDEType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public FunctionDEType() : this(CxFModulePINVOKE.new_FunctionDEType__SWIG_0(), true) {
  }

  public FunctionDEType(FunctionDEType ar_rhs) : this(CxFModulePINVOKE.new_FunctionDEType__SWIG_1(FunctionDEType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The cloned wrapper owns its native object.
  /// </summary>
  public override FunctionType clone() {
    IntPtr cPtr = CxFModulePINVOKE.FunctionDEType_clone(swigCPtr);
    // A clone taken through a FunctionDE is still wrapped here as FunctionDEType, because
    // FunctionDE does not override clone. A zero native result gives null.
    FunctionDEType ret = (cPtr == IntPtr.Zero) ? null : new FunctionDEType(cPtr, true);
    return ret;
  }

  public void swap(FunctionDEType ar_rhs) {
    CxFModulePINVOKE.FunctionDEType_swap(swigCPtr, FunctionDEType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Holds one value per class on the native side, so setting it affects every FunctionDEType.
  /// Because new hides FunctionType.id, that value stays separate.
  /// </summary>
  public static new string id {
    set {
      CxFModulePINVOKE.FunctionDEType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.FunctionDEType_id_get();
      string ret = Marshal.PtrToStringAnsi(cPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Overrides the base method, so a call through a FunctionType reference reaches
  /// FunctionDEType_getid rather than the static id property.
  /// </summary>
  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.FunctionDEType_getid(swigCPtr);
    string ret = Marshal.PtrToStringAnsi(cPtr);
    return ret;
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.FunctionDEType_has_id(swigCPtr, a_id);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.FunctionDEType_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Not virtual, so calling reset through a FunctionType reference runs FunctionType_reset
  /// instead.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.FunctionDEType_reset(swigCPtr);
  }

}

}

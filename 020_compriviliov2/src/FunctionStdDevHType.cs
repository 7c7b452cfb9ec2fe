/*
 * Wraps a native StdDevH function type as a FunctionType subclass, with its own handle alongside
 * the base handle and ownership held in the base flag. Calls for cloning, swapping, id lookup,
 * occurrence checking and reset go straight to native code, and swap rethrows pending native
 * errors.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class FunctionStdDevHType : FunctionType {
  private HandleRef swigCPtr;

  /// <summary>
  /// Passes the upcast pointer to FunctionType and keeps the original one, so the two handles
  /// always name the same native object.
  /// </summary>
  internal FunctionStdDevHType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.FunctionStdDevHTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FunctionStdDevHType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FunctionStdDevHType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Deletes only when this wrapper owns the object. Clearing the shared flag first stops
      // base.Dispose, and any repeat Dispose, from freeing it again.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_FunctionStdDevHType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public FunctionStdDevHType() : this(CxFModulePINVOKE.new_FunctionStdDevHType__SWIG_0(), true) {
  }

  public FunctionStdDevHType(FunctionStdDevHType ar_rhs) : this(CxFModulePINVOKE.new_FunctionStdDevHType__SWIG_1(FunctionStdDevHType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The clone is typed as the derived class and is owned by the wrapper.
  /// </summary>
  public override FunctionType clone() {
    IntPtr cPtr = CxFModulePINVOKE.FunctionStdDevHType_clone(swigCPtr);
    // A zero pointer from native code yields null rather than a wrapper around nothing.
    FunctionStdDevHType ret = (cPtr == IntPtr.Zero) ? null : new FunctionStdDevHType(cPtr, true);
    return ret;
  }

  public void swap(FunctionStdDevHType ar_rhs) {
    CxFModulePINVOKE.FunctionStdDevHType_swap(swigCPtr, FunctionStdDevHType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static new string id {
    set {
      CxFModulePINVOKE.FunctionStdDevHType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.FunctionStdDevHType_id_get();
      string ret = Marshal.PtrToStringAnsi(cPtr);
      return ret;
    } 
  }

  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.FunctionStdDevHType_getid(swigCPtr);
    string ret = Marshal.PtrToStringAnsi(cPtr);
    return ret;
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.FunctionStdDevHType_has_id(swigCPtr, a_id);
    return ret;
  }

  /// <summary>
  /// Not virtual, so calls made through a FunctionType reference run FunctionType_is_occurs_ok
  /// instead.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.FunctionStdDevHType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.FunctionStdDevHType_reset(swigCPtr);
  }

}

}

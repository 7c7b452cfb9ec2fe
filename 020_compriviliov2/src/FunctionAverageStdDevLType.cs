/*
 * Wraps a native function type object under FunctionType, with each level holding its own handle
 * to the same object and the base flag tracking ownership. Besides lifetime and copy handling, it
 * exposes cloning, content swap, a class-wide id string and per-instance id queries, all forwarded
 * to native code.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class FunctionAverageStdDevLType : FunctionType {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives an upcast pointer, so this handle and the base handle refer to one native
  /// object. Dispose resets this handle before calling base.Dispose.
  /// </summary>
  internal FunctionAverageStdDevLType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.FunctionAverageStdDevLTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FunctionAverageStdDevLType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FunctionAverageStdDevLType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_FunctionAverageStdDevLType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public FunctionAverageStdDevLType() : this(CxFModulePINVOKE.new_FunctionAverageStdDevLType__SWIG_0(), true) {
  }

  public FunctionAverageStdDevLType(FunctionAverageStdDevLType ar_rhs) : this(CxFModulePINVOKE.new_FunctionAverageStdDevLType__SWIG_1(FunctionAverageStdDevLType.getCPtr(ar_rhs)), true) {
    // Errors raised by the native copy are kept as pending and rethrown here. A null ar_rhs
    // reaches native code as a zero handle.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The clone is returned as FunctionType but built as the derived wrapper, and it is owned.
  /// </summary>
  public override FunctionType clone() {
    IntPtr cPtr = CxFModulePINVOKE.FunctionAverageStdDevLType_clone(swigCPtr);
    FunctionAverageStdDevLType ret = (cPtr == IntPtr.Zero) ? null : new FunctionAverageStdDevLType(cPtr, true);
    return ret;
  }

  public void swap(FunctionAverageStdDevLType ar_rhs) {
    CxFModulePINVOKE.FunctionAverageStdDevLType_swap(swigCPtr, FunctionAverageStdDevLType.getCPtr(ar_rhs));
    // Uses the same pending-exception check as the copy constructor, so a failed native swap
    // surfaces as a managed exception.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and hidden with new, so it reads and writes one native value for the whole class,
  /// separate from FunctionType.id. The getter copies the returned ANSI C string into a managed
  /// string.
  /// </summary>
  public static new string id {
    set {
      CxFModulePINVOKE.FunctionAverageStdDevLType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.FunctionAverageStdDevLType_id_get();
      string ret = Marshal.PtrToStringAnsi(cPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Virtual, unlike the static id, so a call through a FunctionType reference still reaches
  /// FunctionAverageStdDevLType_getid.
  /// </summary>
  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.FunctionAverageStdDevLType_getid(swigCPtr);
    string ret = Marshal.PtrToStringAnsi(cPtr);
    return ret;
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.FunctionAverageStdDevLType_has_id(swigCPtr, a_id);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.FunctionAverageStdDevLType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.FunctionAverageStdDevLType_reset(swigCPtr);
  }

}

}

/*
 * Wraps a native FunctionStdDevBType as a FunctionType and adds cloning, swapping, a type
 * identifier, a validity check and a reset. It keeps its own typed pointer, while FunctionType
 * receives the pointer from FunctionStdDevBTypeUpcast. Dispose deletes through this type's native
 * entry point and then calls FunctionType's Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v2 {

public class FunctionStdDevBType : FunctionType {
  private HandleRef swigCPtr;

  internal FunctionStdDevBType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.FunctionStdDevBTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FunctionStdDevBType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FunctionStdDevBType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        // The ownership flag was cleared just above, so when this runs from a derived Dispose the
        // derived delete has already happened and this branch is skipped.
        CxFModulePINVOKE.delete_FunctionStdDevBType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public FunctionStdDevBType() : this(CxFModulePINVOKE.new_FunctionStdDevBType__SWIG_0(), true) {
  }

  public FunctionStdDevBType(FunctionStdDevBType ar_rhs) : this(CxFModulePINVOKE.new_FunctionStdDevBType__SWIG_1(FunctionStdDevBType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override FunctionType clone() {
    IntPtr cPtr = CxFModulePINVOKE.FunctionStdDevBType_clone(swigCPtr);
    // The clone is wrapped with ownership, so disposing the returned wrapper frees the
    // native copy.
    FunctionStdDevBType ret = (cPtr == IntPtr.Zero) ? null : new FunctionStdDevBType(cPtr, true);
    return ret;
  }

  public void swap(FunctionStdDevBType ar_rhs) {
    CxFModulePINVOKE.FunctionStdDevBType_swap(swigCPtr, FunctionStdDevBType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so the setter and getter call native code with no instance pointer.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.FunctionStdDevBType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.FunctionStdDevBType_id_get();
      // Read as a null-terminated ANSI string; unlike the BSTR getters elsewhere, the pointer is
      // not freed here.
      return Marshal.PtrToStringAnsi(cPtr);
    } 
  }

  /// <summary>
  /// Instance override of FunctionType.getid, read the same way as the static id.
  /// </summary>
  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.FunctionStdDevBType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(cPtr);
  }

  /// <summary>
  /// Forwards a_id to the native comparison and returns the bool unchanged.
  /// </summary>
  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.FunctionStdDevBType_has_id(swigCPtr, a_id);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.FunctionStdDevBType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.FunctionStdDevBType_reset(swigCPtr);
  }

}

}

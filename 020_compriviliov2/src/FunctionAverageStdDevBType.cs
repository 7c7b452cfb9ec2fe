/*
 * Wraps a native function type that sits under FunctionType and overrides its clone, getid and
 * has_id, so a caller holding a FunctionType reference gets this type's native behaviour. The
 * static id property reads and writes one native value that is not tied to any instance, while
 * getid asks a specific object.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;

public class FunctionAverageStdDevBType : FunctionType {
  private HandleRef swigCPtr;

  internal FunctionAverageStdDevBType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.FunctionAverageStdDevBTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FunctionAverageStdDevBType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FunctionAverageStdDevBType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_FunctionAverageStdDevBType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public FunctionAverageStdDevBType() : this(CxFModulePINVOKE.new_FunctionAverageStdDevBType__SWIG_0(), true) {
  }

  public FunctionAverageStdDevBType(FunctionAverageStdDevBType ar_rhs) : this(CxFModulePINVOKE.new_FunctionAverageStdDevBType__SWIG_1(FunctionAverageStdDevBType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null when native code returns a zero pointer, so callers must check the result before
  /// they use it.
  /// </summary>
  public override FunctionType clone() {
    IntPtr cPtr = CxFModulePINVOKE.FunctionAverageStdDevBType_clone(swigCPtr);
    // The clone is wrapped with ownership true, so disposing the returned wrapper frees the
    // native copy.
    FunctionAverageStdDevBType ret = (cPtr == IntPtr.Zero) ? null : new FunctionAverageStdDevBType(cPtr, true);
    return ret;
  }

  public void swap(FunctionAverageStdDevBType ar_rhs) {
    CxFModulePINVOKE.FunctionAverageStdDevBType_swap(swigCPtr, FunctionAverageStdDevBType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The getter copies the native ANSI string and does not free the pointer, so the native side
  /// keeps ownership of that memory.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.FunctionAverageStdDevBType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.FunctionAverageStdDevBType_id_get();
      return Marshal.PtrToStringAnsi(cPtr);
    } 
  }

  /// <summary>
  /// Through virtual dispatch from FunctionType, this returns the id of this object. Unlike the
  /// BSTR getters elsewhere, the string is read with PtrToStringAnsi and is not freed.
  /// </summary>
  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.FunctionAverageStdDevBType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(cPtr);
  }

  /// <summary>
  /// Asks native code whether a_id matches this object; unlike getid, no string is copied back.
  /// </summary>
  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.FunctionAverageStdDevBType_has_id(swigCPtr, a_id);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.FunctionAverageStdDevBType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.FunctionAverageStdDevBType_reset(swigCPtr);
  }

}

}

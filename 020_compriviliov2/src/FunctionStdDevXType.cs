/*
 * Wraps a native function element derived from FunctionType. It overrides clone, getid and has_id,
 * so calls made through a FunctionType reference reach this type's native entry points. A static
 * id property reads and writes a native string that takes no instance pointer, while getid reads
 * through this instance. Lifetime handling keeps its own handle, gives an upcast handle to the
 * base, and clears ownership before chaining to base.Dispose.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

public class FunctionStdDevXType : FunctionType {
  private HandleRef swigCPtr;

  internal FunctionStdDevXType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.FunctionStdDevXTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }


  internal static HandleRef getCPtr(FunctionStdDevXType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FunctionStdDevXType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Clearing ownership first means base.Dispose, chained below, sees no ownership and does not
      // delete again.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_FunctionStdDevXType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }


  //**************************** begin: construction ****************************
  public FunctionStdDevXType() : this(CxFModulePINVOKE.new_FunctionStdDevXType__SWIG_0(), true) {
  }
  public FunctionStdDevXType(FunctionStdDevXType ar_rhs) : this(CxFModulePINVOKE.new_FunctionStdDevXType__SWIG_1(FunctionStdDevXType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }
	//*****************************  end: construction ****************************


  public override FunctionType clone() {
    IntPtr cPtr = CxFModulePINVOKE.FunctionStdDevXType_clone(swigCPtr);
    // The clone is wrapped with ownership, so this wrapper frees it; a null native result
    // becomes null.
    FunctionStdDevXType ret = (cPtr == IntPtr.Zero) ? null : new FunctionStdDevXType(cPtr, true);
    // The object is a FunctionStdDevXType but is returned as FunctionType, so callers need a cast
    // to reach swap or is_occurs_ok.
    return ret;
  }

  public void swap(FunctionStdDevXType ar_rhs) {
    CxFModulePINVOKE.FunctionStdDevXType_swap(swigCPtr, FunctionStdDevXType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static string id {
    set {
      CxFModulePINVOKE.FunctionStdDevXType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.FunctionStdDevXType_id_get();
      // The native string is copied as ANSI into a managed string, and the pointer is not freed
      // here.
      return Marshal.PtrToStringAnsi(cPtr);
    } 
  }

  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.FunctionStdDevXType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(cPtr);
  }

  /// <summary>
  /// The id comparison runs in native code and its boolean result is returned unchanged.
  /// </summary>
  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.FunctionStdDevXType_has_id(swigCPtr, a_id);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.FunctionStdDevXType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.FunctionStdDevXType_reset(swigCPtr);
  }

}

}

/*
 * Wraps a native function record in a managed class derived from FunctionType. The wrapper holds
 * its own handle plus an upcast handle passed to the base. Its members only construct, copy,
 * clone, swap, identify, validate and reset the native object. Dispose releases this class's
 * handle and then chains to base.Dispose.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class FunctionStdDevYType : FunctionType {
  /// <summary>
  /// Handle to the native object as this derived type; the base class holds the upcast pointer from
  /// the constructor.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn is passed to the base, and Dispose later reads it through the inherited
  /// swigCMemOwn.
  /// </summary>
  internal FunctionStdDevYType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.FunctionStdDevYTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so a null can be passed as a native argument.
  /// </summary>
  internal static HandleRef getCPtr(FunctionStdDevYType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FunctionStdDevYType() {
    Dispose();
  }

  /// <summary>
  /// Clearing ownership before the delete and zeroing the handle make repeated calls harmless.
  /// Inside the lock, base.Dispose runs after this class's cleanup.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_FunctionStdDevYType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public FunctionStdDevYType() : this(CxFModulePINVOKE.new_FunctionStdDevYType__SWIG_0(), true) {
  }

  /// <summary>
  /// The pending-error check runs after construction, so an exception leaves an already-owning
  /// wrapper behind.
  /// </summary>
  public FunctionStdDevYType(FunctionStdDevYType ar_rhs) : this(CxFModulePINVOKE.new_FunctionStdDevYType__SWIG_1(FunctionStdDevYType.getCPtr(ar_rhs)), true) {if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The clone wrapper is created with ownership true, so Dispose frees the cloned native
  /// object; a zero pointer yields null.
  /// </summary>
  public override FunctionType clone() { IntPtr cPtr = CxFModulePINVOKE.FunctionStdDevYType_clone(swigCPtr); FunctionStdDevYType ret = (cPtr == IntPtr.Zero) ? null : new FunctionStdDevYType(cPtr, true); return ret; }
  public void swap(FunctionStdDevYType ar_rhs) {
    CxFModulePINVOKE.FunctionStdDevYType_swap(swigCPtr, FunctionStdDevYType.getCPtr(ar_rhs));if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The static id is shared by every instance. getid below reads it through the instance and
  /// overrides the FunctionType member.
  /// </summary>
  public   static string id { set { CxFModulePINVOKE.FunctionStdDevYType_id_set(value); } get { IntPtr ret = CxFModulePINVOKE.FunctionStdDevYType_id_get(); return Marshal.PtrToStringAnsi(ret); } 
}
  public override string getid () { IntPtr ret =  CxFModulePINVOKE.FunctionStdDevYType_getid(swigCPtr); return Marshal.PtrToStringAnsi(ret); }
  public override bool has_id (string a_id) { bool ret =  CxFModulePINVOKE.FunctionStdDevYType_has_id(swigCPtr, a_id);  return ret; }
    /// <summary>
    /// The validity test runs in native code.
    /// </summary>
    public   bool is_occurs_ok () { bool ret =  CxFModulePINVOKE.FunctionStdDevYType_is_occurs_ok(swigCPtr);  return ret; }
  public   void reset () { CxFModulePINVOKE.FunctionStdDevYType_reset(swigCPtr); }
  }

}

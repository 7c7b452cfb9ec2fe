/*
 * Wraps a native object of the most derived average and standard-deviation function class. It
 * passes its pointer up through FunctionAverageStdDevLType to FunctionType and adds file and
 * memory marshal and unmarshal calls. Ownership sits in the swigCMemOwn flag declared in
 * FunctionType. Dispose clears that flag before freeing, so the base Dispose calls that follow
 * skip their own deletes.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class FunctionAverageStdDevL : FunctionAverageStdDevLType {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer, while this class keeps the original pointer for its own
  /// native calls.
  /// </summary>
  internal FunctionAverageStdDevL(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.FunctionAverageStdDevLUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FunctionAverageStdDevL obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FunctionAverageStdDevL() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_FunctionAverageStdDevL(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public FunctionAverageStdDevL() : this(CxFModulePINVOKE.new_FunctionAverageStdDevL__SWIG_0(), true) {
  }

  public FunctionAverageStdDevL(FunctionAverageStdDevL ar_rhs) : this(CxFModulePINVOKE.new_FunctionAverageStdDevL__SWIG_1(FunctionAverageStdDevL.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionAverageStdDevL_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionAverageStdDevL_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Reads from a caller-supplied buffer instead of a file. The size is passed on as given, and the
  /// native result comes back cast to elmx_error.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionAverageStdDevL_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}

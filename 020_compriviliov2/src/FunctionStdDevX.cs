/*
 * Wraps a native FunctionStdDevX element, adding copy construction and reading or writing the
 * element through a file path or a memory buffer, with each result returned as an elmx_error code.
 * All other behaviour comes from FunctionStdDevXType.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;

public class FunctionStdDevX : FunctionStdDevXType {
  private HandleRef swigCPtr;

  /// <summary>
  /// Both public constructors pass cMemoryOwn true, so Dispose deletes their native objects. The
  /// base receives the upcast pointer.
  /// </summary>
  internal FunctionStdDevX(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.FunctionStdDevXUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FunctionStdDevX obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FunctionStdDevX() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // The flag is cleared before the delete, so a second Dispose or the finalizer never deletes
      // the same object again.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_FunctionStdDevX(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public FunctionStdDevX() : this(CxFModulePINVOKE.new_FunctionStdDevX__SWIG_0(), true) {
  }

  public FunctionStdDevX(FunctionStdDevX ar_rhs) : this(CxFModulePINVOKE.new_FunctionStdDevX__SWIG_1(FunctionStdDevX.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionStdDevX_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionStdDevX_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionStdDevX_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}

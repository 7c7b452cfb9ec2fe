/*
 * Extends the FunctionDEcmcType wrapper with marshalling: the object can be written to a file or
 * filled from a file or a string buffer. Each of these steps returns an elmx_error code rather
 * than throwing.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class FunctionDECMC : FunctionDEcmcType {
  private HandleRef swigCPtr;

  internal FunctionDECMC(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.FunctionDECMCUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FunctionDECMC obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FunctionDECMC() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Trace for an owned instance: the shared flag is cleared and the object deleted here. When
      // base.Dispose then runs in FunctionDEcmcType, its check sees the flag false, so it only
      // resets its own handle before chaining further.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_FunctionDECMC(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public FunctionDECMC() : this(CxFModulePINVOKE.new_FunctionDECMC__SWIG_0(), true) {
  }

  public FunctionDECMC(FunctionDECMC ar_rhs) : this(CxFModulePINVOKE.new_FunctionDECMC__SWIG_1(FunctionDECMC.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionDECMC_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionDECMC_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// The buffer length is passed separately from the string, and no pending exception is checked
  /// afterwards.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionDECMC_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}

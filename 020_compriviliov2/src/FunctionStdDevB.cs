/*
 * Wraps a native FunctionStdDevB object on top of FunctionStdDevBType and adds marshal and
 * unmarshal calls that work on a file name or on memory. The derived pointer is stored here, while
 * the base chain receives the pointer returned by FunctionStdDevBUpcast. Dispose deletes through
 * the derived entry point first, then hands on to base.Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v2 {

public class FunctionStdDevB : FunctionStdDevBType {
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn flows to FunctionStdDevBType, which passes it up again, so one inherited flag
  /// governs ownership for the whole chain.
  /// </summary>
  internal FunctionStdDevB(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.FunctionStdDevBUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FunctionStdDevB obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FunctionStdDevB() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // Clearing the shared flag makes FunctionStdDevBType.Dispose, reached through
        // base.Dispose, skip its own delete, so the native object is deleted once.
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_FunctionStdDevB(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public FunctionStdDevB() : this(CxFModulePINVOKE.new_FunctionStdDevB__SWIG_0(), true) {
  }

  public FunctionStdDevB(FunctionStdDevB ar_rhs) : this(CxFModulePINVOKE.new_FunctionStdDevB__SWIG_1(FunctionStdDevB.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionStdDevB_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionStdDevB_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// This overload takes the string together with an explicit size instead of a file name.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionStdDevB_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}

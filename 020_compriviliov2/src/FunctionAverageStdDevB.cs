/*
 * Wraps a native function object and adds marshal and unmarshal, from a file or from memory, on
 * top of its base class. Each call forwards the raw native pointer and casts the returned code to
 * elmx_error.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;

public class FunctionAverageStdDevB : FunctionAverageStdDevBType {
  private HandleRef swigCPtr;

  internal FunctionAverageStdDevB(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.FunctionAverageStdDevBUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FunctionAverageStdDevB obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FunctionAverageStdDevB() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object through this level's delete call and clears the inherited ownership
  /// flag, which the base shares. It then calls base.Dispose with that flag already false.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_FunctionAverageStdDevB(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public FunctionAverageStdDevB() : this(CxFModulePINVOKE.new_FunctionAverageStdDevB__SWIG_0(), true) {
  }

  public FunctionAverageStdDevB(FunctionAverageStdDevB ar_rhs) : this(CxFModulePINVOKE.new_FunctionAverageStdDevB__SWIG_1(FunctionAverageStdDevB.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionAverageStdDevB_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionAverageStdDevB_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Reads from ap_memory with an explicit a_memory_size instead of a file name; the size travels
  /// separately from the string.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionAverageStdDevB_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}

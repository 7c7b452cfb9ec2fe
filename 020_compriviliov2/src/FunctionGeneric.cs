/*
 * Wraps a native generic function element and adds file output and input on top of
 * FunctionGenericType. marshal writes to a named file. The two unmarshal overloads read from a
 * named file or from a string with an explicit size. Each call returns the native status cast to
 * elmx_error instead of throwing.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

public class FunctionGeneric : FunctionGenericType {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer and this class keeps the original, while one ownership
  /// flag governs both.
  /// </summary>
  internal FunctionGeneric(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.FunctionGenericUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }


  internal static HandleRef getCPtr(FunctionGeneric obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FunctionGeneric() {
    Dispose();
  }

  /// <summary>
  /// Runs under a lock on the wrapper. The derived delete happens first with ownership cleared, and
  /// then base.Dispose only zeroes its handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_FunctionGeneric(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }


  //**************************** begin: construction ****************************
  public FunctionGeneric() : this(CxFModulePINVOKE.new_FunctionGeneric__SWIG_0(), true) {
  }
  public FunctionGeneric(FunctionGeneric ar_rhs) : this(CxFModulePINVOKE.new_FunctionGeneric__SWIG_1(FunctionGeneric.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }
	//*****************************  end: construction ****************************


  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionGeneric_marshal__SWIG_0(swigCPtr, ac_file_name);

    return ret;
  }


  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionGeneric_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// a_memory_size travels with the string to the native reader.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionGeneric_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}

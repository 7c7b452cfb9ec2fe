/*
 * Wraps the native object for the leaf DE function, deriving from FunctionDEType and adding
 * marshal and unmarshal to a file or from memory. Each of these returns the native result cast to
 * elmx_error.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class FunctionDE : FunctionDEType {
  private HandleRef swigCPtr;

  internal FunctionDE(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.FunctionDEUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FunctionDE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FunctionDE() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Ownership is checked on the flag shared with the base classes. Setting it false before the
      // delete keeps FunctionDEType and FunctionType from deleting the same object again when
      // base.Dispose runs.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_FunctionDE(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public FunctionDE() : this(CxFModulePINVOKE.new_FunctionDE__SWIG_0(), true) {
  }

  /// <summary>
  /// A null ar_rhs reaches native code as a zero handle, and any error from the native copy is
  /// rethrown.
  /// </summary>
  public FunctionDE(FunctionDE ar_rhs) : this(CxFModulePINVOKE.new_FunctionDE__SWIG_1(FunctionDE.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionDE_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionDE_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionDE_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}

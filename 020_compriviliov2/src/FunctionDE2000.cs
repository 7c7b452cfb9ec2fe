/*
 * Wraps a native FunctionDE2000 object on top of FunctionDE2000Type and adds marshal and unmarshal
 * calls that work on a file name or on memory. The derived pointer is kept here, while the base
 * receives the pointer returned by FunctionDE2000Upcast. Dispose deletes through the derived
 * native entry point before handing on to base.Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v2 {

public class FunctionDE2000 : FunctionDE2000Type {
  /// <summary>
  /// Pointer typed as the derived object, kept apart from the upcast pointer that the base class
  /// stores.
  /// </summary>
  private HandleRef swigCPtr;

  internal FunctionDE2000(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.FunctionDE2000Upcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FunctionDE2000 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FunctionDE2000() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // The inherited ownership flag is cleared here, so it is already false when base.Dispose
        // runs after the derived delete.
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_FunctionDE2000(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public FunctionDE2000() : this(CxFModulePINVOKE.new_FunctionDE2000__SWIG_0(), true) {
  }

  public FunctionDE2000(FunctionDE2000 ar_rhs) : this(CxFModulePINVOKE.new_FunctionDE2000__SWIG_1(FunctionDE2000.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionDE2000_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionDE2000_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// This overload takes the string together with an explicit size instead of a file name.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionDE2000_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}

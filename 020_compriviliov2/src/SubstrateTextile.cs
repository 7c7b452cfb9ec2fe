/*
 * Wraps a native textile substrate and adds file and in-memory serialization to the textile
 * accessors it inherits. Each call forwards this wrapper's handle to CxFModulePINVOKE and returns
 * the native status as elmx_error.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class SubstrateTextile : SubstrateTextileType {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base stores the upcast pointer and this class stores the original, so each level calls
  /// native code with a pointer of its own type.
  /// </summary>
  internal SubstrateTextile(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.SubstrateTextileUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SubstrateTextile obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SubstrateTextile() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Clearing the shared ownership flag before the delete stops base.Dispose and any later call
      // from freeing the native object a second time.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_SubstrateTextile(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public SubstrateTextile() : this(CxFModulePINVOKE.new_SubstrateTextile__SWIG_0(), true) {
  }

  public SubstrateTextile(SubstrateTextile ar_rhs) : this(CxFModulePINVOKE.new_SubstrateTextile__SWIG_1(SubstrateTextile.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateTextile_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateTextile_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// This overload reads the serialized data from memory, passing its length with it, instead of
  /// from a file.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateTextile_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}

/*
 * Wraps a native SubstrateWood object over SubstrateWoodType, with ownership-aware disposal and
 * marshal or unmarshal calls for files and memory. The base is given the upcast pointer while this
 * level keeps the raw one, and Dispose releases this level before base.Dispose.
 */
namespace com.privilio.v2 {
	using System;
	using System.Runtime.InteropServices;

public class SubstrateWood : SubstrateWoodType {
  private HandleRef swigCPtr;

  internal SubstrateWood(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.SubstrateWoodUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SubstrateWood obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SubstrateWood() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Clearing the ownership flag first means a second Dispose deletes nothing, and non-owning
      // wrappers only have the handle zeroed.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_SubstrateWood(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public SubstrateWood() : this(CxFModulePINVOKE.new_SubstrateWood__SWIG_0(), true) {
  }

  /// <summary>
  /// A null ar_rhs becomes a zero handle through getCPtr, and an exception the native copy leaves
  /// pending is thrown after construction.
  /// </summary>
  public  SubstrateWood(SubstrateWood ar_rhs) : this(CxFModulePINVOKE.new_SubstrateWood__SWIG_1(SubstrateWood.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateWood_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public new elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateWood_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Reads from a string in memory of size a_memory_size, and through 'new' hides the base overload
  /// for base-typed references.
  /// </summary>
  public new elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateWood_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}

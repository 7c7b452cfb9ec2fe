/*
 * Wraps a native vinyl substrate object with its own handle alongside an upcast one held by the
 * base wrapper. While owned, the native object is freed once on Dispose or finalization. The class
 * adds file and memory reading and writing.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class SubstrateVinyl : SubstrateVinylType {
  private HandleRef swigCPtr;
  
  internal SubstrateVinyl(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.SubstrateVinylUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// Returning a zero handle for null lets a null wrapper reach native calls as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(SubstrateVinyl obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~SubstrateVinyl() {
    Dispose();
  }
  
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_SubstrateVinyl(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public SubstrateVinyl() : this(CxFModulePINVOKE.new_SubstrateVinyl__SWIG_0(), true) {
  }

  public SubstrateVinyl(SubstrateVinyl ar_rhs) : this(CxFModulePINVOKE.new_SubstrateVinyl__SWIG_1(SubstrateVinyl.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateVinyl_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateVinyl_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Reads from the given string rather than a file, passing a_memory_size through unchanged;
  /// errors come back only as the returned elmx_error.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateVinyl_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}

/*
 * Wraps a native sample spot object and adds file and in-memory reading and writing on top of its
 * base wrapper. When built by its public constructors, the instance owns the native object and
 * frees it once, in Dispose or the finalizer.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class SampleSpot : SampleSpotType {
  private HandleRef swigCPtr;
  
  internal SampleSpot(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.SampleSpotUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(SampleSpot obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~SampleSpot() {
    Dispose();
  }
  
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_SampleSpot(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public SampleSpot() : this(CxFModulePINVOKE.new_SampleSpot__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies ar_rhs natively first; a null ar_rhs is passed as a zero handle, and a recorded native
  /// error is thrown afterwards.
  /// </summary>
  public SampleSpot(SampleSpot ar_rhs) : this(CxFModulePINVOKE.new_SampleSpot__SWIG_1(SampleSpot.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status comes back only as elmx_error; no pending-error check follows.
  /// </summary>
  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SampleSpot_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SampleSpot_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SampleSpot_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}

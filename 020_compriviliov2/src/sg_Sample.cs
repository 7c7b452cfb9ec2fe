/*
 * Wraps a native choice object that holds either a sample spot or a sample target. getchosen
 * reports which alternative is in effect as an elmx_chosen value. The assign calls pass a
 * wrapper's pointer into native code and return a non-owning wrapper over the stored alternative.
 * Disposal follows the same rule as the other wrappers: an owned native object is deleted once.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class sg_Sample : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal sg_Sample(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(sg_Sample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~sg_Sample() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_sg_Sample(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public sg_Sample() : this(CxFModulePINVOKE.new_sg_Sample__SWIG_0(), true) {
  }

  public sg_Sample(sg_Sample ar_rhs) : this(CxFModulePINVOKE.new_sg_Sample__SWIG_1(sg_Sample.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(sg_Sample ar_rhs) {
    CxFModulePINVOKE.sg_Sample_swap(swigCPtr, sg_Sample.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public elmx_chosen getchosen() {
    // Casts the native int to elmx_chosen. Because that enum has no explicit values, the result
    // depends on member order: ESampleSpot 0, ESampleTarget 1, Echoice_unknown 2, Echoice_not_set
    // 3.
    elmx_chosen ret = (elmx_chosen)CxFModulePINVOKE.sg_Sample_getchosen(swigCPtr);
    return ret;
  }

  public SampleSpotType get_SampleSpot() {
    // Returns a non-owning wrapper. What it refers to when the target alternative is chosen is
    // decided by native code, so read getchosen first.
    SampleSpotType ret = new SampleSpotType(CxFModulePINVOKE.sg_Sample_get_SampleSpot__SWIG_0(swigCPtr), false);
    return ret;
  }

  public SampleSpotType assign_SampleSpot(SampleSpotType a) {
    // Passes a's pointer to the native assignment. A null a becomes a zero pointer, and a native
    // error is thrown as an exception.
    SampleSpotType ret = new SampleSpotType(CxFModulePINVOKE.sg_Sample_assign_SampleSpot(swigCPtr, SampleSpotType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SampleTargetType get_SampleTarget() {
    SampleTargetType ret = new SampleTargetType(CxFModulePINVOKE.sg_Sample_get_SampleTarget__SWIG_0(swigCPtr), false);
    return ret;
  }

  public SampleTargetType assign_SampleTarget(SampleTargetType a) {
    SampleTargetType ret = new SampleTargetType(CxFModulePINVOKE.sg_Sample_assign_SampleTarget(swigCPtr, SampleTargetType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.sg_Sample_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.sg_Sample_reset(swigCPtr);
  }

  /// <summary>
  /// Members take the implicit values 0 to 3 in the order listed, so inserting or reordering
  /// members changes how native results are read.
  /// </summary>
  public enum elmx_chosen {
    ESampleSpot,
    ESampleTarget,
    Echoice_unknown,
    Echoice_not_set
  }
}

}

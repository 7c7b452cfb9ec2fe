/*
 * Wraps a native choice object whose alternatives are an Illuminant and a CustomIlluminant, using
 * the same handle, ownership and Dispose scheme as the other wrappers. get_ and assign_ methods
 * return non-owning wrappers for one alternative, select_ methods pass a choice to native code,
 * and getchosen reports which alternative native code holds as an elmx_chosen value.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class anon_Illuminant : IDisposable {
  /// <summary>
  /// Native address, zeroed by Dispose; HandleRef keeps this wrapper reachable during each native
  /// call that receives it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set when Dispose must delete the native object; cleared before the delete so it happens once.
  /// </summary>
  protected bool swigCMemOwn;

  internal anon_Illuminant(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(anon_Illuminant obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~anon_Illuminant() {
    Dispose();
  }

  /// <summary>
  /// Locks so concurrent calls run one at a time; an unowned object only has its handle zeroed.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_anon_Illuminant(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public anon_Illuminant() : this(CxFModulePINVOKE.new_anon_Illuminant__SWIG_0(), true) {
  }

  public anon_Illuminant(anon_Illuminant ar_rhs) : this(CxFModulePINVOKE.new_anon_Illuminant__SWIG_1(anon_Illuminant.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual anon_Illuminant clone() {
    IntPtr cPtr = CxFModulePINVOKE.anon_Illuminant_clone(swigCPtr);
    // The clone is wrapped with ownership, so disposing it deletes its native copy. A
    // zero pointer yields null.
    anon_Illuminant ret = (cPtr == IntPtr.Zero) ? null : new anon_Illuminant(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Ownership flags stay with each wrapper; only native contents are exchanged.
  /// </summary>
  public void swap(anon_Illuminant ar_rhs) {
    CxFModulePINVOKE.anon_Illuminant_swap(swigCPtr, anon_Illuminant.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Casts the native integer straight to elmx_chosen, so the enum's order must match the native
  /// numbering.
  /// </summary>
  public anon_Illuminant.elmx_chosen getchosen() {
    anon_Illuminant.elmx_chosen ret = (anon_Illuminant.elmx_chosen)CxFModulePINVOKE.anon_Illuminant_getchosen(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Non-owning result: disposing it deletes nothing, and it refers to native data held by this
  /// object's owner.
  /// </summary>
  public Illuminant get_Illuminant() {
    Illuminant ret = new Illuminant(CxFModulePINVOKE.anon_Illuminant_get_Illuminant__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Rethrows any exception captured while native code copies a in.
  /// </summary>
  public Illuminant assign_Illuminant(Illuminant a) {
    Illuminant ret = new Illuminant(CxFModulePINVOKE.anon_Illuminant_assign_Illuminant__SWIG_0(swigCPtr, Illuminant.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void select_Illuminant() {
    CxFModulePINVOKE.anon_Illuminant_select_Illuminant(swigCPtr);
  }

  public CustomIlluminant get_CustomIlluminant() {
    CustomIlluminant ret = new CustomIlluminant(CxFModulePINVOKE.anon_Illuminant_get_CustomIlluminant__SWIG_0(swigCPtr), false);
    return ret;
  }

  public CustomIlluminant assign_CustomIlluminant(CustomIlluminant a) {
    CustomIlluminant ret = new CustomIlluminant(CxFModulePINVOKE.anon_Illuminant_assign_CustomIlluminant__SWIG_0(swigCPtr, CustomIlluminant.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void select_CustomIlluminant() {
    CxFModulePINVOKE.anon_Illuminant_select_CustomIlluminant(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.anon_Illuminant_is_occurs_ok(swigCPtr);
    return ret;
  }

  public bool unmarshal(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) {
    bool ret = CxFModulePINVOKE.anon_Illuminant_unmarshal(swigCPtr, SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.anon_Illuminant_reset(swigCPtr);
  }

  /// <summary>
  /// Casting relies on implicit values EIlluminant = 0, ECustomIlluminant = 1 and Echoice_not_set =
  /// 2, so reordering members changes what getchosen reports.
  /// </summary>
  public enum elmx_chosen {EIlluminant,
    ECustomIlluminant,
    Echoice_not_set
  }

}

}

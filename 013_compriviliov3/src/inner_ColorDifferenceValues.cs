/*
 * Wraps a native holder whose active alternative, as reported by getchosen, is either a
 * DeltaCIELab or a DeltaCustom. It uses the same owning and non-owning lifetime scheme as the
 * other wrappers, so Dispose deletes the native object only when this wrapper owns it. An
 * alternative is chosen with a select_ method, read or assigned through non-owning wrappers, and
 * cleared with no_choice_set or reset.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v3 {

  public class inner_ColorDifferenceValues : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal inner_ColorDifferenceValues(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(inner_ColorDifferenceValues obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~inner_ColorDifferenceValues() {
      Dispose();
    }

    /// <summary>
    /// Same idempotent scheme as the other wrappers: an owned native object is freed once, and the
    /// handle is zeroed on every path.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CxFModulePINVOKE.delete_inner_ColorDifferenceValues(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public inner_ColorDifferenceValues() : this(CxFModulePINVOKE.new_inner_ColorDifferenceValues__SWIG_0(), true) {
    }

    public inner_ColorDifferenceValues(inner_ColorDifferenceValues ar_rhs) : this(CxFModulePINVOKE.new_inner_ColorDifferenceValues__SWIG_1(inner_ColorDifferenceValues.getCPtr(ar_rhs)), true) {
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual inner_ColorDifferenceValues clone() {
      IntPtr cPtr = CxFModulePINVOKE.inner_ColorDifferenceValues_clone(swigCPtr);
      inner_ColorDifferenceValues ret = (cPtr == IntPtr.Zero) ? null : new inner_ColorDifferenceValues(cPtr, true);
      return ret;
    }

    public void swap(inner_ColorDifferenceValues ar_rhs) {
      CxFModulePINVOKE.inner_ColorDifferenceValues_swap(swigCPtr, inner_ColorDifferenceValues.getCPtr(ar_rhs));
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Casts the native int to elmx_chosen: 0 is EDeltaCIELab, 1 is EDeltaCustom and 2 is
    /// Echoice_not_set.
    /// </summary>
    public elmx_chosen getchosen() {
      elmx_chosen ret = (elmx_chosen)CxFModulePINVOKE.inner_ColorDifferenceValues_getchosen(swigCPtr);
      return ret;
    }

    /// <summary>
    /// The returned wrapper does not own its native object, so disposing it frees nothing.
    /// </summary>
    public DeltaCIELab get_DeltaCIELab() {
      DeltaCIELab ret = new DeltaCIELab(CxFModulePINVOKE.inner_ColorDifferenceValues_get_DeltaCIELab__SWIG_0(swigCPtr), false);
      return ret;
    }

    public DeltaCIELab assign_DeltaCIELab(DeltaCIELab a) {
      DeltaCIELab ret = new DeltaCIELab(CxFModulePINVOKE.inner_ColorDifferenceValues_assign_DeltaCIELab__SWIG_0(swigCPtr, DeltaCIELab.getCPtr(a)), false);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Makes DeltaCIELab the active alternative on the native side; getchosen then reports the
    /// result.
    /// </summary>
    public void select_DeltaCIELab() {
      CxFModulePINVOKE.inner_ColorDifferenceValues_select_DeltaCIELab(swigCPtr);
    }

    public DeltaCustom get_DeltaCustom() {
      DeltaCustom ret = new DeltaCustom(CxFModulePINVOKE.inner_ColorDifferenceValues_get_DeltaCustom__SWIG_0(swigCPtr), false);
      return ret;
    }

    public DeltaCustom assign_DeltaCustom(DeltaCustom a) {
      DeltaCustom ret = new DeltaCustom(CxFModulePINVOKE.inner_ColorDifferenceValues_assign_DeltaCustom__SWIG_0(swigCPtr, DeltaCustom.getCPtr(a)), false);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void select_DeltaCustom() {
      CxFModulePINVOKE.inner_ColorDifferenceValues_select_DeltaCustom(swigCPtr);
    }

    /// <summary>
    /// Clears the selection on the native side without freeing this object.
    /// </summary>
    public void no_choice_set() {
      CxFModulePINVOKE.inner_ColorDifferenceValues_no_choice_set(swigCPtr);
    }

    public bool is_occurs_ok() {
      bool ret = CxFModulePINVOKE.inner_ColorDifferenceValues_is_occurs_ok(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Unlike the outer type's unmarshal overloads, this reads from an XML reader and returns a
    /// bool. Status goes through ap_error, and pending native errors are rethrown.
    /// </summary>
    public bool unmarshal(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) {
      bool ret = CxFModulePINVOKE.inner_ColorDifferenceValues_unmarshal(swigCPtr, SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error));
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void reset() {
      CxFModulePINVOKE.inner_ColorDifferenceValues_reset(swigCPtr);
    }

    /// <summary>
    /// Values 0, 1 and 2 come from the native int, so the member order must stay fixed.
    /// </summary>
    public enum elmx_chosen {
      EDeltaCIELab,  EDeltaCustom,  Echoice_not_set
    }
  }
}

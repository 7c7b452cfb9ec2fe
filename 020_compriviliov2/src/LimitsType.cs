/*
 * Wraps a native limits record that holds a high and a low tolerance plus a list of custom
 * attributes. Ownership, disposal and the HandleRef pointer work as in ColorType: only wrappers
 * made by the public constructors delete their native object, and element views are non-owning.
 * Tolerances travel as plain doubles, so their setters skip the pending-exception check that the
 * copy, swap and assign calls make.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v2 {

  public class LimitsType : IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// Set by the internal constructor. Dispose clears it before deleting, so the native object is
    /// deleted at most once.
    /// </summary>
    protected bool swigCMemOwn;
    internal LimitsType(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }
    /// <summary>
    /// A null wrapper is sent to native calls as a zero pointer.
    /// </summary>
    internal static HandleRef getCPtr(LimitsType obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    ~LimitsType() {
      Dispose();
    }
    public virtual void Dispose() {
      // The lock makes two Dispose calls on one object run one after the other, so the second sees
      // the cleared flag and skips the delete.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_LimitsType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
        GC.SuppressFinalize(this);
      }
    }
    public LimitsType() : this(CxFModulePINVOKE.new_LimitsType__SWIG_0(), true) {
    }
    public LimitsType(LimitsType ar_rhs) : this(CxFModulePINVOKE.new_LimitsType__SWIG_1(LimitsType.getCPtr(ar_rhs)), true) {
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    }
    public void swap(LimitsType ar_rhs) {
      CxFModulePINVOKE.LimitsType_swap(swigCPtr, LimitsType.getCPtr(ar_rhs));
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The returned view is built with ownership false, so disposing it leaves the element in this
    /// record.
    /// </summary>
    public CustomAttributeType get_CustomAttribute(uint a_index) {
      CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.LimitsType_get_CustomAttribute__SWIG_0(swigCPtr, a_index), false);
      return ret;
    }

    /// <summary>
    /// Adds an element without a value. Fill it through back_CustomAttribute.
    /// </summary>
    public elmx_error append_CustomAttribute() {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.LimitsType_append_CustomAttribute(swigCPtr);
      return ret;
    }

    public CustomAttributeType back_CustomAttribute() {
      CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.LimitsType_back_CustomAttribute(swigCPtr), false);
      return ret;
    }

    public elmx_error insert_CustomAttribute(uint a_index) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.LimitsType_insert_CustomAttribute(swigCPtr, a_index);
      return ret;
    }

    public void delete_CustomAttribute(uint a_index) {
      CxFModulePINVOKE.LimitsType_delete_CustomAttribute(swigCPtr, a_index);
    }

    public void clear_CustomAttribute() {
      CxFModulePINVOKE.LimitsType_clear_CustomAttribute(swigCPtr);
    }

    public CustomAttributeType assign_CustomAttribute(uint a_index, CustomAttributeType a) {
      CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.LimitsType_assign_CustomAttribute(swigCPtr, a_index, CustomAttributeType.getCPtr(a)), false);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint size_CustomAttribute() {
      uint ret = CxFModulePINVOKE.LimitsType_size_CustomAttribute(swigCPtr);
      return ret;
    }

    public double get_HighTolerance() {
      double ret = CxFModulePINVOKE.LimitsType_get_HighTolerance(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Failure comes back as an elmx_error status rather than an exception.
    /// CxFModule.get_error_description gives its text.
    /// </summary>
    public elmx_error set_HighTolerance(double a) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.LimitsType_set_HighTolerance(swigCPtr, a);
      return ret;
    }

    /// <summary>
    /// LowTolerance is optional: isset_LowTolerance reports whether a value is present, and
    /// unset_LowTolerance removes it. HighTolerance has no such pair.
    /// </summary>
    public double get_LowTolerance() {
      double ret = CxFModulePINVOKE.LimitsType_get_LowTolerance(swigCPtr);
      return ret;
    }

    public elmx_error set_LowTolerance(double a) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.LimitsType_set_LowTolerance(swigCPtr, a);
      return ret;
    }

    public bool isset_LowTolerance() {
      bool ret = CxFModulePINVOKE.LimitsType_isset_LowTolerance(swigCPtr);
      return ret;
    }

    public void unset_LowTolerance() {
      CxFModulePINVOKE.LimitsType_unset_LowTolerance(swigCPtr);
    }

    /// <summary>
    /// The check runs natively, and nothing is validated in managed code.
    /// </summary>
    public bool is_occurs_ok() {
      bool ret = CxFModulePINVOKE.LimitsType_is_occurs_ok(swigCPtr);
      return ret;
    }

    public void reset() {
      CxFModulePINVOKE.LimitsType_reset(swigCPtr);
    }

  }

}

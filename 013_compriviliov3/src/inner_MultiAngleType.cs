/*
 * Wraps one native inner multi-angle object through a HandleRef pointer, with the same ownership
 * and Dispose scheme as its parent type. It manages an ordered list of BRDFAngle entries by uint
 * index: get, append, insert, delete, clear, assign, size and back. Accessors return BRDFAngle
 * wrappers that do not own their entries. unmarshal fills the object from a native XML reader
 * handle. Copy, swap, assign and unmarshal rethrow any pending native exception after the call
 * returns.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class inner_MultiAngleType : IDisposable {
  /// <summary>
  /// The native pointer. It is zeroed on Dispose, and after that the wrapper no longer refers to a
  /// native object.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag. Only owning wrappers delete the native object, and the flag is cleared first
  /// so the delete happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal inner_MultiAngleType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null becomes a zero handle, so optional arguments such as a_p can be passed as null without a
  /// managed exception here.
  /// </summary>
  internal static HandleRef getCPtr(inner_MultiAngleType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~inner_MultiAngleType() {
    Dispose();
  }

  /// <summary>
  /// Runs under a lock so that Dispose and the finalizer cannot race. It suppresses finalization
  /// even when nothing is owned.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_inner_MultiAngleType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public inner_MultiAngleType() : this(CxFModulePINVOKE.new_inner_MultiAngleType__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies ar_rhs into a new native object that this wrapper owns. A null ar_rhs passes a zero
  /// pointer.
  /// </summary>
  public inner_MultiAngleType(inner_MultiAngleType ar_rhs) : this(CxFModulePINVOKE.new_inner_MultiAngleType__SWIG_1(inner_MultiAngleType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual inner_MultiAngleType clone() {
    IntPtr cPtr = CxFModulePINVOKE.inner_MultiAngleType_clone(swigCPtr);
    // A zero pointer gives null; otherwise the copy is wrapped with ownership and is deleted
    // by this wrapper.
    inner_MultiAngleType ret = (cPtr == IntPtr.Zero) ? null : new inner_MultiAngleType(cPtr, true);
    return ret;
  }

  public void swap(inner_MultiAngleType ar_rhs) {
    CxFModulePINVOKE.inner_MultiAngleType_swap(swigCPtr, inner_MultiAngleType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public BRDFAngle get_BRDFAngle(uint a_index) {
    // Not owning: disposing the returned BRDFAngle does not delete the entry inside this object.
    BRDFAngle ret = new BRDFAngle(CxFModulePINVOKE.inner_MultiAngleType_get_BRDFAngle__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_BRDFAngle() {
    // Returns the native status as elmx_error instead of throwing. The overload below adds a copy
    // of a_p, or a zero pointer if a_p is null.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_MultiAngleType_append_BRDFAngle__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_BRDFAngle(BRDFAngle a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_MultiAngleType_append_BRDFAngle__SWIG_1(swigCPtr, BRDFAngle.getCPtr(a_p));
    return ret;
  }

  public BRDFAngle back_BRDFAngle() {
    BRDFAngle ret = new BRDFAngle(CxFModulePINVOKE.inner_MultiAngleType_back_BRDFAngle(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_BRDFAngle(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_MultiAngleType_insert_BRDFAngle__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_BRDFAngle(uint a_index, BRDFAngle a_p) {
    // Both insert overloads report failure only through the returned elmx_error, so callers must
    // check it themselves.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.inner_MultiAngleType_insert_BRDFAngle__SWIG_1(swigCPtr, a_index, BRDFAngle.getCPtr(a_p));
    return ret;
  }

  public void delete_BRDFAngle(uint a_index) {
    CxFModulePINVOKE.inner_MultiAngleType_delete_BRDFAngle(swigCPtr, a_index);
  }

  public void clear_BRDFAngle() {
    CxFModulePINVOKE.inner_MultiAngleType_clear_BRDFAngle(swigCPtr);
  }

  public BRDFAngle assign_BRDFAngle(uint a_index, BRDFAngle a) {
    // The returned wrapper does not own the entry, and a pending native exception takes precedence
    // over returning it.
    BRDFAngle ret = new BRDFAngle(CxFModulePINVOKE.inner_MultiAngleType_assign_BRDFAngle__SWIG_0(swigCPtr, a_index, BRDFAngle.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_BRDFAngle() {
    uint ret = CxFModulePINVOKE.inner_MultiAngleType_size_BRDFAngle(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.inner_MultiAngleType_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Passes native handles for the reader and the error slot. The bool result and ap_error carry
  /// the outcome, and a pending native exception is rethrown after the call.
  /// </summary>
  public bool unmarshal(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) {
    bool ret = CxFModulePINVOKE.inner_MultiAngleType_unmarshal(swigCPtr, SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.inner_MultiAngleType_reset(swigCPtr);
  }

}

}

/*
 * Wraps a native multi-angle object through a pointer held in a HandleRef and forwards each
 * operation to CxFModulePINVOKE. The object holds an ordered collection of inner_MultiAngleType
 * entries addressed by uint index, with get, append, insert, delete, clear, assign, size and back
 * calls. Native memory is deleted on Dispose only when this wrapper owns it, as with the public
 * constructors and clone. Entries handed back by accessors are wrapped without ownership. Some
 * calls check for a pending native exception afterwards and rethrow it in .NET.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class MultiAngleType : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each native call, so the finalizer
  /// cannot release the pointer while a call is still using it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object. It is cleared before the delete, so a second
  /// Dispose or the finalizer cannot delete the object twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal MultiAngleType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls get a null pointer instead of this line
  /// throwing a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(MultiAngleType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~MultiAngleType() {
    Dispose();
  }

  /// <summary>
  /// The lock keeps a concurrent Dispose and finalizer from both deleting. Zeroing the handle makes
  /// any later Dispose skip the delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_MultiAngleType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a fresh native object that this wrapper owns.
  /// </summary>
  public MultiAngleType() : this(CxFModulePINVOKE.new_MultiAngleType__SWIG_0(), true) {
  }

  /// <summary>
  /// A null ar_rhs passes a zero pointer to the native copy. A native error is rethrown only after
  /// the wrapper has been built.
  /// </summary>
  public MultiAngleType(MultiAngleType ar_rhs) : this(CxFModulePINVOKE.new_MultiAngleType__SWIG_1(MultiAngleType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual MultiAngleType clone() {
    IntPtr cPtr = CxFModulePINVOKE.MultiAngleType_clone(swigCPtr);
    // The clone is wrapped as owned, so disposing this wrapper frees it.
    MultiAngleType ret = (cPtr == IntPtr.Zero) ? null : new MultiAngleType(cPtr, true);
    return ret;
  }

  public void swap(MultiAngleType ar_rhs) {
    CxFModulePINVOKE.MultiAngleType_swap(swigCPtr, MultiAngleType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public inner_MultiAngleType get_inner_MultiAngleType(uint a_index) {
    // The wrapper does not own the entry, so disposing it leaves the native element in place.
    inner_MultiAngleType ret = new inner_MultiAngleType(CxFModulePINVOKE.MultiAngleType_get_inner_MultiAngleType__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_inner_MultiAngleType() {
    // The native status is cast to elmx_error and returned, not thrown, so callers must check it
    // themselves.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.MultiAngleType_append_inner_MultiAngleType__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_inner_MultiAngleType(inner_MultiAngleType a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.MultiAngleType_append_inner_MultiAngleType__SWIG_1(swigCPtr, inner_MultiAngleType.getCPtr(a_p));
    return ret;
  }

  public inner_MultiAngleType back_inner_MultiAngleType() {
    inner_MultiAngleType ret = new inner_MultiAngleType(CxFModulePINVOKE.MultiAngleType_back_inner_MultiAngleType(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_inner_MultiAngleType(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.MultiAngleType_insert_inner_MultiAngleType__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_inner_MultiAngleType(uint a_index, inner_MultiAngleType a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.MultiAngleType_insert_inner_MultiAngleType__SWIG_1(swigCPtr, a_index, inner_MultiAngleType.getCPtr(a_p));
    return ret;
  }

  public void delete_inner_MultiAngleType(uint a_index) {
    CxFModulePINVOKE.MultiAngleType_delete_inner_MultiAngleType(swigCPtr, a_index);
  }

  public void clear_inner_MultiAngleType() {
    CxFModulePINVOKE.MultiAngleType_clear_inner_MultiAngleType(swigCPtr);
  }

  public inner_MultiAngleType assign_inner_MultiAngleType(uint a_index, inner_MultiAngleType a) {
    // The returned wrapper does not own the entry. A pending native exception is thrown instead of
    // returning it.
    inner_MultiAngleType ret = new inner_MultiAngleType(CxFModulePINVOKE.MultiAngleType_assign_inner_MultiAngleType__SWIG_0(swigCPtr, a_index, inner_MultiAngleType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_inner_MultiAngleType() {
    uint ret = CxFModulePINVOKE.MultiAngleType_size_inner_MultiAngleType(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.MultiAngleType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.MultiAngleType_reset(swigCPtr);
  }

}

}

/*
 * Wraps one native color record behind a HandleRef and forwards every accessor to a matching
 * CxFZenviraLiveV1PINVOKE entry point, passing swigCPtr as the first argument. Strings come back
 * as native BSTRs that each getter copies into a managed string and then frees. Setters and
 * assign_ methods return an elmx_error status, and most of them check SWIGPendingException
 * afterwards so an error raised during the native call surfaces as a managed exception. Nested
 * values are returned as wrappers built with ownership false, while the instance itself frees its
 * native object in Dispose only when it owns it.
 */
namespace com.privilio.CxF3ZenviraLiveV1 {

using System;
using System.Runtime.InteropServices;

public class c_PLColor : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. HandleRef keeps the wrapper reachable for the length
  /// of each interop call, so the finalizer cannot free the object mid-call. It is zero once the
  /// wrapper is disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object; false for wrappers that only borrow the
  /// pointer.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Internal entry point used by the public constructors and clone; cMemoryOwn decides whether
  /// Dispose later deletes cPtr.
  /// </summary>
  internal c_PLColor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of a
  /// managed NullReferenceException being raised here.
  /// </summary>
  internal static HandleRef getCPtr(c_PLColor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, since Dispose suppresses finalization.
  /// </summary>
  ~c_PLColor() {
    Dispose();
  }

  /// <summary>
  /// Locks on the instance so two threads disposing at once delete the native object at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete so a second pass never frees the same pointer.
          swigCMemOwn = false;
          CxFZenviraLiveV1PINVOKE.delete_c_PLColor(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls skip this block; an unowned wrapper is
        // detached the same way without deleting anything.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Suppressed even when the handle was already zero, so the finalizer never runs a second,
      // empty Dispose.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Allocates a fresh native record that this wrapper owns.
  /// </summary>
  public c_PLColor() : this(CxFZenviraLiveV1PINVOKE.new_c_PLColor__SWIG_0(), true) {
  }

  /// <summary>
  /// Copy-constructs from ar_rhs, and a null ar_rhs is passed as a zero handle. If the native copy
  /// raised an error, it is rethrown here, but the returned pointer is already owned by the new
  /// wrapper, so its finalizer can still release it.
  /// </summary>
  public c_PLColor(c_PLColor ar_rhs) : this(CxFZenviraLiveV1PINVOKE.new_c_PLColor__SWIG_1(c_PLColor.getCPtr(ar_rhs)), true) {
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper is built with ownership true, so disposing it frees the clone. A
  /// zero pointer gives null.
  /// </summary>
  public virtual c_PLColor clone() {
    IntPtr cPtr = CxFZenviraLiveV1PINVOKE.c_PLColor_clone(swigCPtr);
    c_PLColor ret = (cPtr == IntPtr.Zero) ? null : new c_PLColor(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Passes both handles to the native swap. A null ar_rhs becomes a zero handle, and a native
  /// error is rethrown after the call.
  /// </summary>
  public void swap(c_PLColor ar_rhs) {
    CxFZenviraLiveV1PINVOKE.c_PLColor_swap(swigCPtr, c_PLColor.getCPtr(ar_rhs));
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_ref() {
    // The BSTR is copied into a managed string before FreeBSTR releases it, so the returned string
    // stays valid; every string getter here keeps this copy-then-free order.
    IntPtr tmp = CxFZenviraLiveV1PINVOKE.c_PLColor_get_ref(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(tmp);
    Marshal.FreeBSTR(tmp);
    return ret;
  }

  public elmx_error set_ref(string arg0) {
    // The native status code is cast straight to elmx_error, and the pending-exception check that
    // follows turns an error raised during the native call into an exception before the status is
    // returned.
    elmx_error ret = (elmx_error)CxFZenviraLiveV1PINVOKE.c_PLColor_set_ref(swigCPtr, arg0);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double get_Tint() {
    double ret = CxFZenviraLiveV1PINVOKE.c_PLColor_get_Tint(swigCPtr);
    return ret;
  }

  public elmx_error set_Tint(double arg0) {
    // Unlike the string and object setters, no pending-exception check follows, so callers must
    // inspect the returned elmx_error.
    elmx_error ret = (elmx_error)CxFZenviraLiveV1PINVOKE.c_PLColor_set_Tint(swigCPtr, arg0);
    return ret;
  }

  public c_big_int get_Status() {
    // The c_big_int wrapper is built with ownership false, so disposing it leaves the native value
    // alone. get_Revision and get_LibraryUpdateBatch return their values the same way.
    c_big_int ret = new c_big_int(CxFZenviraLiveV1PINVOKE.c_PLColor_get_Status__SWIG_0(swigCPtr), false);
    return ret;
  }

  public elmx_error set_Status(c_big_int arg0) {
    // A null arg0 is passed as a zero handle, and the pending-exception check rethrows any native
    // error before the status is returned.
    elmx_error ret = (elmx_error)CxFZenviraLiveV1PINVOKE.c_PLColor_set_Status(swigCPtr, c_big_int.getCPtr(arg0));
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public c_big_int get_Revision() {
    c_big_int ret = new c_big_int(CxFZenviraLiveV1PINVOKE.c_PLColor_get_Revision__SWIG_0(swigCPtr), false);
    return ret;
  }

  public elmx_error set_Revision(c_big_int arg0) {
    elmx_error ret = (elmx_error)CxFZenviraLiveV1PINVOKE.c_PLColor_set_Revision(swigCPtr, c_big_int.getCPtr(arg0));
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_Code() {
    IntPtr tmp = CxFZenviraLiveV1PINVOKE.c_PLColor_get_Code(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(tmp);
    Marshal.FreeBSTR(tmp);
    return ret;
  }

  public elmx_error set_Code(string arg0) {
    elmx_error ret = (elmx_error)CxFZenviraLiveV1PINVOKE.c_PLColor_set_Code(swigCPtr, arg0);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_stdref() {
    IntPtr tmp = CxFZenviraLiveV1PINVOKE.c_PLColor_get_stdref(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(tmp);
    Marshal.FreeBSTR(tmp);
    return ret;
  }

  public elmx_error set_stdref(string arg0) {
    elmx_error ret = (elmx_error)CxFZenviraLiveV1PINVOKE.c_PLColor_set_stdref(swigCPtr, arg0);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// stdref, NPSignature, Comment, LibraryUpdateBatch and WorkflowRestriction are the five members
  /// with isset_ and unset_ pairs; the other members have only get_ and set_ or assign_.
  /// </summary>
  public bool isset_stdref() {
    bool ret = CxFZenviraLiveV1PINVOKE.c_PLColor_isset_stdref(swigCPtr);
    return ret;
  }

  public void unset_stdref() {
    CxFZenviraLiveV1PINVOKE.c_PLColor_unset_stdref(swigCPtr);
  }

  public string get_NPSignature() {
    IntPtr tmp = CxFZenviraLiveV1PINVOKE.c_PLColor_get_NPSignature(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(tmp);
    Marshal.FreeBSTR(tmp);
    return ret;
  }

  public elmx_error set_NPSignature(string arg0) {
    elmx_error ret = (elmx_error)CxFZenviraLiveV1PINVOKE.c_PLColor_set_NPSignature(swigCPtr, arg0);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_NPSignature() {
    bool ret = CxFZenviraLiveV1PINVOKE.c_PLColor_isset_NPSignature(swigCPtr);
    return ret;
  }

  public void unset_NPSignature() {
    CxFZenviraLiveV1PINVOKE.c_PLColor_unset_NPSignature(swigCPtr);
  }

  public string get_Comment() {
    IntPtr tmp = CxFZenviraLiveV1PINVOKE.c_PLColor_get_Comment(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(tmp);
    Marshal.FreeBSTR(tmp);
    return ret;
  }

  public elmx_error set_Comment(string arg0) {
    elmx_error ret = (elmx_error)CxFZenviraLiveV1PINVOKE.c_PLColor_set_Comment(swigCPtr, arg0);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Comment() {
    bool ret = CxFZenviraLiveV1PINVOKE.c_PLColor_isset_Comment(swigCPtr);
    return ret;
  }

  public void unset_Comment() {
    CxFZenviraLiveV1PINVOKE.c_PLColor_unset_Comment(swigCPtr);
  }

  public c_big_int get_LibraryUpdateBatch() {
    c_big_int ret = new c_big_int(CxFZenviraLiveV1PINVOKE.c_PLColor_get_LibraryUpdateBatch__SWIG_0(swigCPtr), false);
    return ret;
  }

  public elmx_error set_LibraryUpdateBatch(c_big_int arg0) {
    elmx_error ret = (elmx_error)CxFZenviraLiveV1PINVOKE.c_PLColor_set_LibraryUpdateBatch(swigCPtr, c_big_int.getCPtr(arg0));
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_LibraryUpdateBatch() {
    bool ret = CxFZenviraLiveV1PINVOKE.c_PLColor_isset_LibraryUpdateBatch(swigCPtr);
    return ret;
  }

  public void unset_LibraryUpdateBatch() {
    CxFZenviraLiveV1PINVOKE.c_PLColor_unset_LibraryUpdateBatch(swigCPtr);
  }

  public c_MasterStandard get_MasterStandard() {
    // Returns a wrapper with ownership false over the pointer the native getter hands back; each
    // get_ for a nested record below works this way.
    c_MasterStandard ret = new c_MasterStandard(CxFZenviraLiveV1PINVOKE.c_PLColor_get_MasterStandard__SWIG_0(swigCPtr), false);
    return ret;
  }

  public c_MasterStandard assign_MasterStandard(c_MasterStandard arg0) {
    // The pointer returned by the native assign, not arg0, is wrapped without ownership and
    // returned. arg0 keeps its own handle and ownership, and a null arg0 is sent as a zero handle.
    c_MasterStandard ret = new c_MasterStandard(CxFZenviraLiveV1PINVOKE.c_PLColor_assign_MasterStandard__SWIG_0(swigCPtr, c_MasterStandard.getCPtr(arg0)), false);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public c_DependentStandard get_DependentStandard() {
    c_DependentStandard ret = new c_DependentStandard(CxFZenviraLiveV1PINVOKE.c_PLColor_get_DependentStandard__SWIG_0(swigCPtr), false);
    return ret;
  }

  public c_DependentStandard assign_DependentStandard(c_DependentStandard arg0) {
    c_DependentStandard ret = new c_DependentStandard(CxFZenviraLiveV1PINVOKE.c_PLColor_assign_DependentStandard__SWIG_0(swigCPtr, c_DependentStandard.getCPtr(arg0)), false);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public c_Substrate get_Substrate() {
    c_Substrate ret = new c_Substrate(CxFZenviraLiveV1PINVOKE.c_PLColor_get_Substrate__SWIG_0(swigCPtr), false);
    return ret;
  }

  public c_Substrate assign_Substrate(c_Substrate arg0) {
    c_Substrate ret = new c_Substrate(CxFZenviraLiveV1PINVOKE.c_PLColor_assign_Substrate__SWIG_0(swigCPtr, c_Substrate.getCPtr(arg0)), false);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public c_PrintingCondition get_PrintingCondition() {
    c_PrintingCondition ret = new c_PrintingCondition(CxFZenviraLiveV1PINVOKE.c_PLColor_get_PrintingCondition__SWIG_0(swigCPtr), false);
    return ret;
  }

  public c_PrintingCondition assign_PrintingCondition(c_PrintingCondition arg0) {
    c_PrintingCondition ret = new c_PrintingCondition(CxFZenviraLiveV1PINVOKE.c_PLColor_assign_PrintingCondition__SWIG_0(swigCPtr, c_PrintingCondition.getCPtr(arg0)), false);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public c_WorkingStandard get_WorkingStandard() {
    c_WorkingStandard ret = new c_WorkingStandard(CxFZenviraLiveV1PINVOKE.c_PLColor_get_WorkingStandard__SWIG_0(swigCPtr), false);
    return ret;
  }

  public c_WorkingStandard assign_WorkingStandard(c_WorkingStandard arg0) {
    c_WorkingStandard ret = new c_WorkingStandard(CxFZenviraLiveV1PINVOKE.c_PLColor_assign_WorkingStandard__SWIG_0(swigCPtr, c_WorkingStandard.getCPtr(arg0)), false);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public c_Finish get_Finish() {
    c_Finish ret = new c_Finish(CxFZenviraLiveV1PINVOKE.c_PLColor_get_Finish__SWIG_0(swigCPtr), false);
    return ret;
  }

  public c_Finish assign_Finish(c_Finish arg0) {
    c_Finish ret = new c_Finish(CxFZenviraLiveV1PINVOKE.c_PLColor_assign_Finish__SWIG_0(swigCPtr, c_Finish.getCPtr(arg0)), false);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public c_WorkflowRestriction get_WorkflowRestriction() {
    c_WorkflowRestriction ret = new c_WorkflowRestriction(CxFZenviraLiveV1PINVOKE.c_PLColor_get_WorkflowRestriction__SWIG_0(swigCPtr), false);
    return ret;
  }

  public c_WorkflowRestriction assign_WorkflowRestriction(c_WorkflowRestriction arg0) {
    c_WorkflowRestriction ret = new c_WorkflowRestriction(CxFZenviraLiveV1PINVOKE.c_PLColor_assign_WorkflowRestriction__SWIG_0(swigCPtr, c_WorkflowRestriction.getCPtr(arg0)), false);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_WorkflowRestriction() {
    bool ret = CxFZenviraLiveV1PINVOKE.c_PLColor_isset_WorkflowRestriction(swigCPtr);
    return ret;
  }

  public void unset_WorkflowRestriction() {
    CxFZenviraLiveV1PINVOKE.c_PLColor_unset_WorkflowRestriction(swigCPtr);
  }

  public bool is_occurs_ok() {
    // A single native query with no pending-exception check, like the isset_ methods.
    bool ret = CxFZenviraLiveV1PINVOKE.c_PLColor_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    // Like the unset_ methods, it returns nothing and checks no pending exception, so it gives no
    // status to inspect.
    CxFZenviraLiveV1PINVOKE.c_PLColor_reset(swigCPtr);
  }

}

}

/*
 * Wraps two native records, a printing condition and a PL library, in managed classes that hold a
 * pointer to the native object and forward every read, write and list edit to
 * CxFZenviraLiveV1PINVOKE entry points. A wrapper made by a public constructor or by clone owns
 * its native object, while one returned by a getter only refers to a native value, and Dispose or
 * the finalizer deletes the native object only in the owning case. Strings come back as BSTRs that
 * each getter copies into a managed string and then frees. After calls that check it, an exception
 * the native side recorded is rethrown as soon as the call returns.
 */
namespace com.privilio.CxF3ZenviraLiveV1 {

    using System;
    using System.Runtime.InteropServices;

/// <summary>
/// Managed handle to a native printing condition holding name, type and PrintingCondition strings.
/// </summary>
public class c_PrintingCondition : IDisposable {
  /// <summary>
  /// Created with this wrapper as its wrapper object, so the wrapper stays reachable while a native
  /// call that receives the handle is running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object on Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  internal c_PrintingCondition(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_PrintingCondition obj) {
    // A null wrapper is passed to native calls as a zero pointer instead of raising a
    // NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~c_PrintingCondition() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes Dispose calls, including the one from the finalizer, so the ownership
    // check and delete cannot interleave.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so a repeated Dispose finds both the flag
          // false and the handle zero and deletes nothing.
          swigCMemOwn = false;
          CxFZenviraLiveV1PINVOKE.delete_c_PrintingCondition(swigCPtr);
        }
        // The handle is zeroed even for non-owning wrappers, so any later call on this object
        // passes a zero pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The native default object is owned by this wrapper and deleted on Dispose.
  /// </summary>
  public c_PrintingCondition() : this(CxFZenviraLiveV1PINVOKE.new_c_PrintingCondition__SWIG_0(), true) {
  }

  public c_PrintingCondition(c_PrintingCondition ar_rhs) : this(CxFZenviraLiveV1PINVOKE.new_c_PrintingCondition__SWIG_1(c_PrintingCondition.getCPtr(ar_rhs)), true) {
    // Creates an owned native copy of ar_rhs, then rethrows any exception the native copy
    // recorded.
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual c_PrintingCondition clone() {
    // The clone is wrapped with ownership true, so disposing or finalizing the result deletes
    // the native copy.
    IntPtr cPtr = CxFZenviraLiveV1PINVOKE.c_PrintingCondition_clone(swigCPtr);
    // A zero pointer from the native clone gives null instead of a wrapper around nothing.
    c_PrintingCondition ret = (cPtr == IntPtr.Zero) ? null : new c_PrintingCondition(cPtr, true);
    return ret;
  }

  public void swap(c_PrintingCondition ar_rhs) {
    // Exchanges the native contents of the two objects while each wrapper keeps its own pointer
    // and ownership.
    CxFZenviraLiveV1PINVOKE.c_PrintingCondition_swap(swigCPtr, c_PrintingCondition.getCPtr(ar_rhs));
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_name() {
    IntPtr intPtr = CxFZenviraLiveV1PINVOKE.c_PrintingCondition_get_name(swigCPtr);
    // The native BSTR is copied and then freed here, so each call needs a fresh BSTR from the
    // native side and the caller gets only the managed copy.
    string switchStringResult = Marshal.PtrToStringBSTR (intPtr); Marshal.FreeBSTR (intPtr);
    return switchStringResult;
  }

  public elmx_error set_name(string a) {
    // The native status code is cast to elmx_error and returned, but a recorded native exception
    // takes precedence and is thrown instead.
    elmx_error ret = (elmx_error)CxFZenviraLiveV1PINVOKE.c_PrintingCondition_set_name(swigCPtr, a);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_type() {
    IntPtr intPtr = CxFZenviraLiveV1PINVOKE.c_PrintingCondition_get_type(swigCPtr);
    string switchStringResult = Marshal.PtrToStringBSTR (intPtr); Marshal.FreeBSTR (intPtr);
    return switchStringResult;
  }

  public elmx_error set_type(string a) {
    elmx_error ret = (elmx_error)CxFZenviraLiveV1PINVOKE.c_PrintingCondition_set_type(swigCPtr, a);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_PrintingCondition() {
    IntPtr intPtr = CxFZenviraLiveV1PINVOKE.c_PrintingCondition_get_PrintingCondition(swigCPtr);
    string switchStringResult = Marshal.PtrToStringBSTR (intPtr); Marshal.FreeBSTR (intPtr);
    return switchStringResult;
  }

  public elmx_error set_PrintingCondition(string a) {
    elmx_error ret = (elmx_error)CxFZenviraLiveV1PINVOKE.c_PrintingCondition_set_PrintingCondition(swigCPtr, a);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks the native object whether its occurrence counts are acceptable; no setter here calls
  /// this.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFZenviraLiveV1PINVOKE.c_PrintingCondition_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Hands the native object back to its own reset routine; the wrapper's handle and ownership do
  /// not change.
  /// </summary>
  public void reset() {
    CxFZenviraLiveV1PINVOKE.c_PrintingCondition_reset(swigCPtr);
  }

}
}
namespace com.privilio.CxF3ZenviraLiveV1 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed handle to a native PL library record with identifying strings, optional PublicName and
/// Comment, big-integer Status and Revision, and a list of PLColor entries.
/// </summary>
public class c_PLLibrary : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal c_PLLibrary(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_PLLibrary obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~c_PLLibrary() {
    Dispose();
  }

  /// <summary>
  /// Works like the printing condition Dispose: it deletes only when owned, zeroes the handle and
  /// suppresses finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFZenviraLiveV1PINVOKE.delete_c_PLLibrary(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public c_PLLibrary() : this(CxFZenviraLiveV1PINVOKE.new_c_PLLibrary__SWIG_0(), true) {
  }

  public c_PLLibrary(c_PLLibrary ar_rhs) : this(CxFZenviraLiveV1PINVOKE.new_c_PLLibrary__SWIG_1(c_PLLibrary.getCPtr(ar_rhs)), true) {
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual c_PLLibrary clone() {
    IntPtr cPtr = CxFZenviraLiveV1PINVOKE.c_PLLibrary_clone(swigCPtr);
    c_PLLibrary ret = (cPtr == IntPtr.Zero) ? null : new c_PLLibrary(cPtr, true);
    return ret;
  }

  public void swap(c_PLLibrary ar_rhs) {
    CxFZenviraLiveV1PINVOKE.c_PLLibrary_swap(swigCPtr, c_PLLibrary.getCPtr(ar_rhs));
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_PLType() {
    IntPtr intPtr = CxFZenviraLiveV1PINVOKE.c_PLLibrary_get_PLType(swigCPtr);
    string switchStringResult = Marshal.PtrToStringBSTR (intPtr); Marshal.FreeBSTR (intPtr);
    return switchStringResult;
  }

  public elmx_error set_PLType(string a) {
    elmx_error ret = (elmx_error)CxFZenviraLiveV1PINVOKE.c_PLLibrary_set_PLType(swigCPtr, a);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public c_PLLibrary.e_enum_PLType getenum_PLType() {
    // The native int is cast without a range check, so a value outside 0 to 3 becomes an unnamed
    // enum value rather than e_PLType_unknown.
    c_PLLibrary.e_enum_PLType ret = (c_PLLibrary.e_enum_PLType)CxFZenviraLiveV1PINVOKE.c_PLLibrary_getenum_PLType(swigCPtr);
    return ret;
  }

  public bool setenum_PLType(c_PLLibrary.e_enum_PLType a_set) {
    // The enum is sent as its int value, for example e_PLType__Palette as 2, and the native bool
    // result is returned unchanged.
    bool ret = CxFZenviraLiveV1PINVOKE.c_PLLibrary_setenum_PLType(swigCPtr, (int)a_set);
    return ret;
  }

  public string get_name() {
    IntPtr intPtr = CxFZenviraLiveV1PINVOKE.c_PLLibrary_get_name(swigCPtr);
    string switchStringResult = Marshal.PtrToStringBSTR (intPtr); Marshal.FreeBSTR (intPtr);
    return switchStringResult;
  }

  public elmx_error set_name(string a) {
    elmx_error ret = (elmx_error)CxFZenviraLiveV1PINVOKE.c_PLLibrary_set_name(swigCPtr, a);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public c_big_int get_Status() {
    // Wrapped with ownership false, so disposing the returned c_big_int never deletes the native
    // value it points to.
    c_big_int ret = new c_big_int(CxFZenviraLiveV1PINVOKE.c_PLLibrary_get_Status__SWIG_0(swigCPtr), false);
    return ret;
  }

  public elmx_error set_Status(c_big_int a) {
    // Only the pointer of a is passed; a null a becomes a zero pointer through getCPtr.
    elmx_error ret = (elmx_error)CxFZenviraLiveV1PINVOKE.c_PLLibrary_set_Status(swigCPtr, c_big_int.getCPtr(a));
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public c_big_int get_Revision() {
    c_big_int ret = new c_big_int(CxFZenviraLiveV1PINVOKE.c_PLLibrary_get_Revision__SWIG_0(swigCPtr), false);
    return ret;
  }

  public elmx_error set_Revision(c_big_int a) {
    elmx_error ret = (elmx_error)CxFZenviraLiveV1PINVOKE.c_PLLibrary_set_Revision(swigCPtr, c_big_int.getCPtr(a));
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_GUID() {
    IntPtr intPtr = CxFZenviraLiveV1PINVOKE.c_PLLibrary_get_GUID(swigCPtr);
    string switchStringResult = Marshal.PtrToStringBSTR (intPtr); Marshal.FreeBSTR (intPtr);
    return switchStringResult;
  }

  public elmx_error set_GUID(string a) {
    elmx_error ret = (elmx_error)CxFZenviraLiveV1PINVOKE.c_PLLibrary_set_GUID(swigCPtr, a);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_PublicName() {
    IntPtr intPtr = CxFZenviraLiveV1PINVOKE.c_PLLibrary_get_PublicName(swigCPtr);
    string switchStringResult = Marshal.PtrToStringBSTR (intPtr); Marshal.FreeBSTR (intPtr);
    return switchStringResult;
  }

  public elmx_error set_PublicName(string a) {
    elmx_error ret = (elmx_error)CxFZenviraLiveV1PINVOKE.c_PLLibrary_set_PublicName(swigCPtr, a);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PublicName is optional, and this reports whether the native record currently has it.
  /// </summary>
  public bool isset_PublicName() {
    bool ret = CxFZenviraLiveV1PINVOKE.c_PLLibrary_isset_PublicName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Clears the optional PublicName so that isset_PublicName reports it absent.
  /// </summary>
  public void unset_PublicName() {
    CxFZenviraLiveV1PINVOKE.c_PLLibrary_unset_PublicName(swigCPtr);
  }

  public string get_Comment() {
    IntPtr intPtr = CxFZenviraLiveV1PINVOKE.c_PLLibrary_get_Comment(swigCPtr);
    string switchStringResult = Marshal.PtrToStringBSTR (intPtr); Marshal.FreeBSTR (intPtr);
    return switchStringResult;
  }

  public elmx_error set_Comment(string a) {
    elmx_error ret = (elmx_error)CxFZenviraLiveV1PINVOKE.c_PLLibrary_set_Comment(swigCPtr, a);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Comment is optional in the same way as PublicName, with its own isset and unset pair.
  /// </summary>
  public bool isset_Comment() {
    bool ret = CxFZenviraLiveV1PINVOKE.c_PLLibrary_isset_Comment(swigCPtr);
    return ret;
  }

  public void unset_Comment() {
    CxFZenviraLiveV1PINVOKE.c_PLLibrary_unset_Comment(swigCPtr);
  }

  public c_PLColor get_PLColor(uint a_index) {
    // Returns a non-owning wrapper around the entry at a_index, so edits through it act on the
    // library's own list entry.
    c_PLColor ret = new c_PLColor(CxFZenviraLiveV1PINVOKE.c_PLLibrary_get_PLColor__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_PLColor() {
    // Appends a default entry; unlike the setters, no pending exception is checked here.
    elmx_error ret = (elmx_error)CxFZenviraLiveV1PINVOKE.c_PLLibrary_append_PLColor__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_PLColor(c_PLColor a_p) {
    // Appends the entry passed in; the result reports success or failure only through elmx_error.
    elmx_error ret = (elmx_error)CxFZenviraLiveV1PINVOKE.c_PLLibrary_append_PLColor__SWIG_1(swigCPtr, c_PLColor.getCPtr(a_p));
    return ret;
  }

  public c_PLColor back_PLColor() {
    // Non-owning wrapper around the last entry, typically used right after an append to fill it
    // in.
    c_PLColor ret = new c_PLColor(CxFZenviraLiveV1PINVOKE.c_PLLibrary_back_PLColor(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_PLColor(uint a_index) {
    // Inserts a default entry at a_index; whether an index past the end is accepted is decided
    // natively and reported through elmx_error.
    elmx_error ret = (elmx_error)CxFZenviraLiveV1PINVOKE.c_PLLibrary_insert_PLColor__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_PLColor(uint a_index, c_PLColor a_p) {
    // Inserts a_p at a_index, with the same native index handling as the default insert.
    elmx_error ret = (elmx_error)CxFZenviraLiveV1PINVOKE.c_PLLibrary_insert_PLColor__SWIG_1(swigCPtr, a_index, c_PLColor.getCPtr(a_p));
    return ret;
  }

  public void delete_PLColor(uint a_index) {
    // Removes the entry at a_index; no status is returned.
    CxFZenviraLiveV1PINVOKE.c_PLLibrary_delete_PLColor(swigCPtr, a_index);
  }

  public void clear_PLColor() {
    CxFZenviraLiveV1PINVOKE.c_PLLibrary_clear_PLColor(swigCPtr);
  }

  public c_PLColor assign_PLColor(uint a_index, c_PLColor a) {
    // Returns a non-owning wrapper for the assigned slot, but a recorded native exception is
    // thrown before it can be used.
    c_PLColor ret = new c_PLColor(CxFZenviraLiveV1PINVOKE.c_PLLibrary_assign_PLColor__SWIG_0(swigCPtr, a_index, c_PLColor.getCPtr(a)), false);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_PLColor() {
    // Entry count as uint, the same type used for every index argument.
    uint ret = CxFZenviraLiveV1PINVOKE.c_PLLibrary_size_PLColor(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFZenviraLiveV1PINVOKE.c_PLLibrary_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFZenviraLiveV1PINVOKE.c_PLLibrary_reset(swigCPtr);
  }

  public enum e_enum_PLType {
    /// <summary>
    /// Values follow declaration order from 0, so unknown is 0, Library 1, Palette 2 and Other 3,
    /// matching the ints passed to and from the native side.
    /// </summary>
    e_PLType_unknown,
    e_PLType__Library,
    e_PLType__Palette,
    e_PLType__Other
  }

}
}

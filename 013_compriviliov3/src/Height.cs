/*
 * Wraps one native object that holds a numeric height value with a Units string. All calls go
 * through CxFModulePINVOKE and pass swigCPtr. Each public constructor creates an owned native
 * object: a default one, a copy, or one read from an XML reader, a file, memory or c_any_info.
 * Dispose frees it once, and marshal and unmarshal write and read it, returning elmx_error.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class Height : IDisposable {
  /// <summary>
  /// Passed to every native call; HandleRef keeps this wrapper alive until the call returns, and
  /// Dispose replaces it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. Wrappers passed in with false
  /// never delete it.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores the pointer as given; nothing is copied, and the flag alone decides whether Dispose
  /// deletes it.
  /// </summary>
  internal Height(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null Height maps to a zero handle, so a null argument reaches native code instead of
  /// throwing here.
  /// </summary>
  internal static HandleRef getCPtr(Height obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Acts as a fallback when Dispose is not called; a prior Dispose suppresses it.
  /// </summary>
  ~Height() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means already disposed, so repeated Dispose calls do nothing here.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete so that no later path deletes the pointer again.
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_Height(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called on every path, so the finalizer never repeats work after an explicit Dispose.
      GC.SuppressFinalize(this);
    }
  }

  public Height() : this(CxFModulePINVOKE.new_Height__SWIG_0(), true) {
  }

  /// <summary>
  /// The copy is a separate native object owned by the new wrapper; an exception left pending by
  /// native code is thrown after construction.
  /// </summary>
  public Height(Height ar_rhs) : this(CxFModulePINVOKE.new_Height__SWIG_1(Height.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result wraps the native copy with ownership true, so disposing it frees that copy.
  /// A zero pointer gives null.
  /// </summary>
  public virtual Height clone() {
    IntPtr cPtr = CxFModulePINVOKE.Height_clone(swigCPtr);
    Height ret = (cPtr == IntPtr.Zero) ? null : new Height(cPtr, true);
    return ret;
  }

  public void swap(Height ar_rhs) {
    // Exchanges native contents only; each wrapper keeps its handle and ownership, and a null
    // ar_rhs passes a zero pointer.
    CxFModulePINVOKE.Height_swap(swigCPtr, Height.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Height(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Height__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Parses the named file into a new owned object; the next overload omits the debug-error handle.
  /// </summary>
  public Height(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Height__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public Height(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Height__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// a_memory_size is the buffer length, e.g. 64 for a 64-character XML string.
  /// </summary>
  public Height(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Height__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public Height(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Height__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public Height(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Height__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Height(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Height__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_Units() {
    // The BSTR from native code is copied to a managed string and then freed, in that order, so
    // the copy never reads released memory.
    IntPtr ptr = CxFModulePINVOKE.Height_get_Units(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  /// <summary>
  /// Throws any exception native code left pending while storing the string; otherwise the status
  /// is returned.
  /// </summary>
  public elmx_error set_Units(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Height_set_Units(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The double comes back by value, so no string conversion or freeing is needed.
  /// </summary>
  public double get_Height() {
    double ret = CxFModulePINVOKE.Height_get_Height(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Only the elmx_error status reports a failure here, because no pending-exception check follows.
  /// </summary>
  public elmx_error set_Height(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Height_set_Height(swigCPtr, a);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.Height_is_occurs_ok(swigCPtr);
    return ret;
  }

  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.Height_ns_map();
    // Ownership false means that disposing this wrapper leaves the native map alone; a zero
    // pointer gives null.
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Height_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Height_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// The stream overload throws a pending native exception; the file overloads only return the
  /// status.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Height_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Height_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Height_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Reads a_memory_size characters of ap_memory into this object.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Height_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Height_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Height_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads from a c_any_info handle, and then throws any pending native exception.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Height_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acts on the native object only; the handle and ownership flag are unchanged.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.Height_reset(swigCPtr);
  }

}

}

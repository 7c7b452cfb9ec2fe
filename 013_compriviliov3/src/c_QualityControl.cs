/*
 * Wraps a native QualityControl object reached through CxFModulePINVOKE, and the instance methods
 * pass swigCPtr, the native pointer, to a matching native function. An instance is built by
 * parsing from an XML reader, a file name, a memory string with a size, or a c_any_info, or by
 * copying another instance. It can be written out with marshal or reloaded with unmarshal. The
 * QCSet members edit an indexed collection of c_QCSet items held on the native side. After
 * Dispose, swigCPtr is zero, so later calls pass a zero pointer.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class c_QualityControl : IDisposable {
  /// <summary>
  /// The handle is tied to this wrapper, so the wrapper cannot be collected while a native call is
  /// still using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object in Dispose; clone and the public
  /// constructors set it, while the internal constructor lets a caller pass false for a pointer
  /// owned elsewhere.
  /// </summary>
  protected bool swigCMemOwn;

  internal c_QualityControl(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_QualityControl obj) {
    // A null wrapper maps to a zero pointer, so passing null to swap, the copy constructor or an
    // append or insert call hands the native side a null pointer instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~c_QualityControl() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes an explicit Dispose and the finalizer, or two Dispose calls; whichever
    // runs second finds a zero handle and skips the delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete call, so the native object is deleted at most
          // once.
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_c_QualityControl(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public c_QualityControl() : this(CxFModulePINVOKE.new_c_QualityControl__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies ar_rhs on the native side, and the new wrapper owns that copy.
  /// </summary>
  public c_QualityControl(c_QualityControl ar_rhs) : this(CxFModulePINVOKE.new_c_QualityControl__SWIG_1(c_QualityControl.getCPtr(ar_rhs)), true) {
    // A native error is recorded as a pending exception, which is rethrown here once the call has
    // returned.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result owns its memory (ownership flag true), so disposing it frees the
  /// clone; a zero pointer gives null.
  /// </summary>
  public virtual c_QualityControl clone() {
    IntPtr cPtr = CxFModulePINVOKE.c_QualityControl_clone(swigCPtr);
    c_QualityControl ret = (cPtr == IntPtr.Zero) ? null : new c_QualityControl(cPtr, true);
    return ret;
  }

  public void swap(c_QualityControl ar_rhs) {
    // Exchanges the contents on the native side; each wrapper keeps its own pointer and its
    // ownership flag.
    CxFModulePINVOKE.c_QualityControl_swap(swigCPtr, c_QualityControl.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public c_QualityControl(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_c_QualityControl__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// No pending-exception check follows this call, unlike the reader and c_any_info overloads.
  /// </summary>
  public c_QualityControl(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_c_QualityControl__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public c_QualityControl(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_c_QualityControl__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// The memory string is passed together with an explicit size, a_memory_size, rather than using
  /// only the string itself.
  /// </summary>
  public c_QualityControl(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_c_QualityControl__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public c_QualityControl(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_c_QualityControl__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public c_QualityControl(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_c_QualityControl__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public c_QualityControl(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_c_QualityControl__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_Name() {
    IntPtr cPtr = CxFModulePINVOKE.c_QualityControl_get_Name(swigCPtr);
    // The native call returns a BSTR that this side must release: it is copied into a managed
    // string first and only then freed, so swapping these two lines would read freed memory.
    string ret = Marshal.PtrToStringBSTR(cPtr);
		Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_Name(string a) {
    // The native integer result is cast to elmx_error, and the pending-exception check runs before
    // that value is returned.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QualityControl_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public c_QCSet get_QCSet(uint a_index) {
    // The wrapper gets ownership false, unlike clone's result, so disposing it never deletes the
    // element; a_index is not checked here and goes straight to the native side.
    c_QCSet ret = new c_QCSet(CxFModulePINVOKE.c_QualityControl_get_QCSet__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_QCSet() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QualityControl_append_QCSet__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_QCSet(c_QCSet a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QualityControl_append_QCSet__SWIG_1(swigCPtr, c_QCSet.getCPtr(a_p));
    return ret;
  }

  public c_QCSet back_QCSet() {
    // This is also a non-owning wrapper, and the returned pointer is not tested for zero before it
    // is wrapped.
    c_QCSet ret = new c_QCSet(CxFModulePINVOKE.c_QualityControl_back_QCSet(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_QCSet(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QualityControl_insert_QCSet__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_QCSet(uint a_index, c_QCSet a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QualityControl_insert_QCSet__SWIG_1(swigCPtr, a_index, c_QCSet.getCPtr(a_p));
    return ret;
  }

  public void delete_QCSet(uint a_index) {
    CxFModulePINVOKE.c_QualityControl_delete_QCSet(swigCPtr, a_index);
  }

  public void clear_QCSet() {
    CxFModulePINVOKE.c_QualityControl_clear_QCSet(swigCPtr);
  }

  public c_QCSet assign_QCSet(uint a_index, c_QCSet a) {
    // The wrapper is built before the pending-exception check, so if an exception is thrown, that
    // wrapper is simply discarded.
    c_QCSet ret = new c_QCSet(CxFModulePINVOKE.c_QualityControl_assign_QCSet__SWIG_0(swigCPtr, a_index, c_QCSet.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_QCSet() {
    // The count is a uint, the same type as the indexes taken by get_QCSet, insert_QCSet,
    // delete_QCSet and assign_QCSet.
    uint ret = CxFModulePINVOKE.c_QualityControl_size_QCSet(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.c_QualityControl_is_occurs_ok(swigCPtr);
    return ret;
  }

  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    // Static, so no instance is needed; a zero pointer gives null, and the wrapper never owns the
    // pointer.
    IntPtr cPtr = CxFModulePINVOKE.c_QualityControl_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QualityControl_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QualityControl_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Of the marshal overloads, only this stream overload checks for a pending exception.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QualityControl_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QualityControl_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QualityControl_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QualityControl_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QualityControl_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    // The c_any_info overloads check for a pending exception, while the file and memory overloads
    // do not.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QualityControl_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QualityControl_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.c_QualityControl_reset(swigCPtr);
  }

}

}

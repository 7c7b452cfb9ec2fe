/*
 * Wraps a native CIE Lab tolerance record behind a managed handle and sends its operations to
 * CxFModulePINVOKE. One of the constructors creates the native object: empty, copied, or read from
 * an XML reader, a file, a memory string or a c_any_info. The wrapper owns that object and frees
 * it once, through Dispose or the finalizer. Each tolerance member comes as a get, assign, isset
 * and unset group, and the wrappers those methods return do not own their native objects. marshal
 * and unmarshal move the record to or from a file, stream, memory string or c_any_info, and report
 * the outcome as an elmx_error value.
 */
namespace com.privilio.v3 {
    using System;
    using System.Runtime.InteropServices;

public class c_CIELabTolerances : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each native call, so the finalizer
  /// cannot free the native object while a call still uses the pointer; it holds IntPtr.Zero after
  /// Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; Dispose clears it before deleting, so
  /// repeated Dispose calls never delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer, and cMemoryOwn decides whether Dispose deletes it: the
  /// public constructors and clone pass true, the member getters pass false.
  /// </summary>
  internal c_CIELabTolerances(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so a null argument reaches native code as a null pointer
  /// instead of throwing NullReferenceException here.
  /// </summary>
  internal static HandleRef getCPtr(c_CIELabTolerances obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~c_CIELabTolerances() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock stops two concurrent Dispose calls from both seeing a live owned pointer and
    // deleting it twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // A non-owning wrapper only forgets its pointer and leaves the native object to whoever
        // owns it.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_c_CIELabTolerances(swigCPtr);
        }
        // A zeroed handle makes later Dispose calls do nothing; any other method called afterwards
        // passes a null pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Allocates an empty native record that this wrapper owns.
  /// </summary>
  public c_CIELabTolerances() : this(CxFModulePINVOKE.new_c_CIELabTolerances__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies ar_rhs into a new owned native record, and a null ar_rhs is passed as a null pointer;
  /// an exception recorded during the native copy is rethrown here, after this wrapper has taken
  /// ownership.
  /// </summary>
  public c_CIELabTolerances(c_CIELabTolerances ar_rhs) : this(CxFModulePINVOKE.new_c_CIELabTolerances__SWIG_1(c_CIELabTolerances.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result owns its native copy, so disposing it frees that copy; a zero pointer from
  /// native code yields null.
  /// </summary>
  public virtual c_CIELabTolerances clone() {
    IntPtr cPtr = CxFModulePINVOKE.c_CIELabTolerances_clone(swigCPtr);
    c_CIELabTolerances ret = (cPtr == IntPtr.Zero) ? null : new c_CIELabTolerances(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Passes both native pointers to the native swap; the managed wrappers keep their own pointers
  /// and ownership flags, so only native state can change.
  /// </summary>
  public void swap(c_CIELabTolerances ar_rhs) {
    CxFModulePINVOKE.c_CIELabTolerances_swap(swigCPtr, c_CIELabTolerances.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the record from an XML reader, passing the reader and error pointers through; an
  /// exception recorded during the native call is rethrown once construction finishes.
  /// </summary>
  public c_CIELabTolerances(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_c_CIELabTolerances__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads from a named file with debug output; this overload and the three after it do not check
  /// for a pending native exception.
  /// </summary>
  public c_CIELabTolerances(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_c_CIELabTolerances__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public c_CIELabTolerances(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_c_CIELabTolerances__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// ap_memory goes to native code together with a_memory_size as an explicit length.
  /// </summary>
  public c_CIELabTolerances(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_c_CIELabTolerances__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public c_CIELabTolerances(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_c_CIELabTolerances__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Builds the record from a c_any_info; a null ar_any_info is passed as a null pointer, and a
  /// pending native exception is rethrown.
  /// </summary>
  public c_CIELabTolerances(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_c_CIELabTolerances__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public c_CIELabTolerances(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_c_CIELabTolerances__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper does not own its native object, so disposing it frees nothing; a new
  /// wrapper is made on every call.
  /// </summary>
  public c_RangeToleranceType get_dLTol() {
    c_RangeToleranceType ret = new c_RangeToleranceType(CxFModulePINVOKE.c_CIELabTolerances_get_dLTol__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Passes a's native pointer to the assignment and wraps the pointer it returns without
  /// ownership; a null a is sent as a null pointer, and a pending native exception is rethrown.
  /// </summary>
  public c_RangeToleranceType assign_dLTol(c_RangeToleranceType a) {
    c_RangeToleranceType ret = new c_RangeToleranceType(CxFModulePINVOKE.c_CIELabTolerances_assign_dLTol__SWIG_0(swigCPtr, c_RangeToleranceType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads only the native state and does no exception check.
  /// </summary>
  public bool isset_dLTol() {
    bool ret = CxFModulePINVOKE.c_CIELabTolerances_isset_dLTol(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The next four members follow the same get, assign, isset and unset pattern as dLTol.
  /// </summary>
  public void unset_dLTol() {
    CxFModulePINVOKE.c_CIELabTolerances_unset_dLTol(swigCPtr);
  }

  public c_RangeToleranceType get_dATol() {
    c_RangeToleranceType ret = new c_RangeToleranceType(CxFModulePINVOKE.c_CIELabTolerances_get_dATol__SWIG_0(swigCPtr), false);
    return ret;
  }

  public c_RangeToleranceType assign_dATol(c_RangeToleranceType a) {
    c_RangeToleranceType ret = new c_RangeToleranceType(CxFModulePINVOKE.c_CIELabTolerances_assign_dATol__SWIG_0(swigCPtr, c_RangeToleranceType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_dATol() {
    bool ret = CxFModulePINVOKE.c_CIELabTolerances_isset_dATol(swigCPtr);
    return ret;
  }

  public void unset_dATol() {
    CxFModulePINVOKE.c_CIELabTolerances_unset_dATol(swigCPtr);
  }

  public c_RangeToleranceType get_dBTol() {
    c_RangeToleranceType ret = new c_RangeToleranceType(CxFModulePINVOKE.c_CIELabTolerances_get_dBTol__SWIG_0(swigCPtr), false);
    return ret;
  }

  public c_RangeToleranceType assign_dBTol(c_RangeToleranceType a) {
    c_RangeToleranceType ret = new c_RangeToleranceType(CxFModulePINVOKE.c_CIELabTolerances_assign_dBTol__SWIG_0(swigCPtr, c_RangeToleranceType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_dBTol() {
    bool ret = CxFModulePINVOKE.c_CIELabTolerances_isset_dBTol(swigCPtr);
    return ret;
  }

  public void unset_dBTol() {
    CxFModulePINVOKE.c_CIELabTolerances_unset_dBTol(swigCPtr);
  }

  public c_RangeToleranceType get_dCTol() {
    c_RangeToleranceType ret = new c_RangeToleranceType(CxFModulePINVOKE.c_CIELabTolerances_get_dCTol__SWIG_0(swigCPtr), false);
    return ret;
  }

  public c_RangeToleranceType assign_dCTol(c_RangeToleranceType a) {
    c_RangeToleranceType ret = new c_RangeToleranceType(CxFModulePINVOKE.c_CIELabTolerances_assign_dCTol__SWIG_0(swigCPtr, c_RangeToleranceType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_dCTol() {
    bool ret = CxFModulePINVOKE.c_CIELabTolerances_isset_dCTol(swigCPtr);
    return ret;
  }

  public void unset_dCTol() {
    CxFModulePINVOKE.c_CIELabTolerances_unset_dCTol(swigCPtr);
  }

  public c_RangeToleranceType get_dHTol() {
    c_RangeToleranceType ret = new c_RangeToleranceType(CxFModulePINVOKE.c_CIELabTolerances_get_dHTol__SWIG_0(swigCPtr), false);
    return ret;
  }

  public c_RangeToleranceType assign_dHTol(c_RangeToleranceType a) {
    c_RangeToleranceType ret = new c_RangeToleranceType(CxFModulePINVOKE.c_CIELabTolerances_assign_dHTol__SWIG_0(swigCPtr, c_RangeToleranceType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_dHTol() {
    bool ret = CxFModulePINVOKE.c_CIELabTolerances_isset_dHTol(swigCPtr);
    return ret;
  }

  public void unset_dHTol() {
    CxFModulePINVOKE.c_CIELabTolerances_unset_dHTol(swigCPtr);
  }

  /// <summary>
  /// From here the colour-difference members use c_SingleDEToleranceType instead of
  /// c_RangeToleranceType, with the same non-owning results and exception checks on assign.
  /// </summary>
  public c_SingleDEToleranceType get_dETol() {
    c_SingleDEToleranceType ret = new c_SingleDEToleranceType(CxFModulePINVOKE.c_CIELabTolerances_get_dETol__SWIG_0(swigCPtr), false);
    return ret;
  }

  public c_SingleDEToleranceType assign_dETol(c_SingleDEToleranceType a) {
    c_SingleDEToleranceType ret = new c_SingleDEToleranceType(CxFModulePINVOKE.c_CIELabTolerances_assign_dETol__SWIG_0(swigCPtr, c_SingleDEToleranceType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_dETol() {
    bool ret = CxFModulePINVOKE.c_CIELabTolerances_isset_dETol(swigCPtr);
    return ret;
  }

  public void unset_dETol() {
    CxFModulePINVOKE.c_CIELabTolerances_unset_dETol(swigCPtr);
  }

  public c_SingleDEToleranceType get_dEcmcTol() {
    c_SingleDEToleranceType ret = new c_SingleDEToleranceType(CxFModulePINVOKE.c_CIELabTolerances_get_dEcmcTol__SWIG_0(swigCPtr), false);
    return ret;
  }

  public c_SingleDEToleranceType assign_dEcmcTol(c_SingleDEToleranceType a) {
    c_SingleDEToleranceType ret = new c_SingleDEToleranceType(CxFModulePINVOKE.c_CIELabTolerances_assign_dEcmcTol__SWIG_0(swigCPtr, c_SingleDEToleranceType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_dEcmcTol() {
    bool ret = CxFModulePINVOKE.c_CIELabTolerances_isset_dEcmcTol(swigCPtr);
    return ret;
  }

  public void unset_dEcmcTol() {
    CxFModulePINVOKE.c_CIELabTolerances_unset_dEcmcTol(swigCPtr);
  }

  public c_SingleDEToleranceType get_dE94Tol() {
    c_SingleDEToleranceType ret = new c_SingleDEToleranceType(CxFModulePINVOKE.c_CIELabTolerances_get_dE94Tol__SWIG_0(swigCPtr), false);
    return ret;
  }

  public c_SingleDEToleranceType assign_dE94Tol(c_SingleDEToleranceType a) {
    c_SingleDEToleranceType ret = new c_SingleDEToleranceType(CxFModulePINVOKE.c_CIELabTolerances_assign_dE94Tol__SWIG_0(swigCPtr, c_SingleDEToleranceType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_dE94Tol() {
    bool ret = CxFModulePINVOKE.c_CIELabTolerances_isset_dE94Tol(swigCPtr);
    return ret;
  }

  public void unset_dE94Tol() {
    CxFModulePINVOKE.c_CIELabTolerances_unset_dE94Tol(swigCPtr);
  }

  public c_SingleDEToleranceType get_dE2000Tol() {
    c_SingleDEToleranceType ret = new c_SingleDEToleranceType(CxFModulePINVOKE.c_CIELabTolerances_get_dE2000Tol__SWIG_0(swigCPtr), false);
    return ret;
  }

  public c_SingleDEToleranceType assign_dE2000Tol(c_SingleDEToleranceType a) {
    c_SingleDEToleranceType ret = new c_SingleDEToleranceType(CxFModulePINVOKE.c_CIELabTolerances_assign_dE2000Tol__SWIG_0(swigCPtr, c_SingleDEToleranceType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_dE2000Tol() {
    bool ret = CxFModulePINVOKE.c_CIELabTolerances_isset_dE2000Tol(swigCPtr);
    return ret;
  }

  public void unset_dE2000Tol() {
    CxFModulePINVOKE.c_CIELabTolerances_unset_dE2000Tol(swigCPtr);
  }

  /// <summary>
  /// Returns the native check result directly, with no pending-exception check.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.c_CIELabTolerances_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static, so no instance is needed; the result does not own its native object, and a zero native
  /// pointer yields null.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.c_CIELabTolerances_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    // The native integer result is cast straight to elmx_error, so any value it returns comes back
    // unchanged, even one without a named member.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.c_CIELabTolerances_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.c_CIELabTolerances_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Writes to a native output stream; of the marshal overloads shown, only this one rethrows a
  /// pending native exception.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.c_CIELabTolerances_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads into this existing record from a named file, and the elmx_error value reports the
  /// outcome.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.c_CIELabTolerances_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.c_CIELabTolerances_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Reads from ap_memory, with a_memory_size giving the length that native code is told to use.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.c_CIELabTolerances_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.c_CIELabTolerances_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// Both c_any_info overloads rethrow a pending native exception before returning the elmx_error
  /// value.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.c_CIELabTolerances_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.c_CIELabTolerances_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the native reset; the wrapper keeps its pointer and ownership flag, so the same
  /// instance stays usable.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.c_CIELabTolerances_reset(swigCPtr);
  }

}
}

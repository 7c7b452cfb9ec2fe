/*
 * Wraps a native object reached through CxFModulePINVOKE, holding its pointer and a flag for
 * whether this wrapper must delete it. Every public constructor gets a new native pointer from a
 * native factory call and claims ownership, and Dispose or the finalizer deletes the native object
 * only while that flag is set. Each other method forwards its arguments to one native call along
 * with swigCPtr, casting enum results to elmx_error. Some calls then check SWIGPendingException
 * and rethrow an error recorded natively during the call. Objects handed back from getters are
 * wrapped with ownership false, so disposing those wrappers never deletes anything natively.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class CustomResources : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable until each native call that receives it returns;
  /// Dispose sets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper is responsible for deleting the native object; protected so
  /// derived wrappers can read or change it.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores the ownership flag exactly as given; the public constructors here always pass true.
  /// </summary>
  internal CustomResources(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
  /// managed side throwing.
  /// </summary>
  internal static HandleRef getCPtr(CustomResources obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Reached only if Dispose was never called, since Dispose suppresses finalization.
  /// </summary>
  ~CustomResources() {
    Dispose();
  }

  /// <summary>
  /// Locking on this serializes concurrent Dispose calls, so the native delete happens at most
  /// once; a second call sees the zero handle and skips it.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete call, so no later path through Dispose can
          // delete the same native object again.
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_CustomResources(swigCPtr);
        }
        // Zeroed whether or not this wrapper owned the object, so later method calls pass a null
        // pointer rather than a freed one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public CustomResources() : this(CxFModulePINVOKE.new_CustomResources__SWIG_0(), true) {
  }

  /// <summary>
  /// A null ar_rhs reaches the native copy constructor as a zero pointer via getCPtr.
  /// </summary>
  public CustomResources(CustomResources ar_rhs) : this(CxFModulePINVOKE.new_CustomResources__SWIG_1(CustomResources.getCPtr(ar_rhs)), true) {
    // The native side records an error during the call; checking it right after the call turns it
    // into a managed exception here.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null when the native clone is zero. The wrapper owns the clone, so disposing it
  /// deletes the native object.
  /// </summary>
  public virtual CustomResources clone() {
    IntPtr cPtr = CxFModulePINVOKE.CustomResources_clone(swigCPtr);
    CustomResources ret = (cPtr == IntPtr.Zero) ? null : new CustomResources(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Both wrappers keep their own pointers; only the native contents are exchanged by the native
  /// call.
  /// </summary>
  public void swap(CustomResources ar_rhs) {
    CxFModulePINVOKE.CustomResources_swap(swigCPtr, CustomResources.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the object from the given reader, passing ap_error as a pointer so the native side can
  /// report a result through it.
  /// </summary>
  public CustomResources(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CustomResources__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the copy, reader and c_any_info constructors, the file and memory constructors do not
  /// check for a pending exception afterwards.
  /// </summary>
  public CustomResources(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_CustomResources__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public CustomResources(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CustomResources__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// a_memory_size travels separately from ap_memory, so the native call is told the length rather
  /// than deriving it from the string.
  /// </summary>
  public CustomResources(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_CustomResources__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public CustomResources(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CustomResources__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public CustomResources(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_CustomResources__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CustomResources(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CustomResources__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wrapped with ownership false, so this wrapper's lifetime is what governs the returned
  /// container.
  /// </summary>
  public SWIGTYPE_p_lmx__ct_non_pod_containerT_lmx__c_any_info_std__vectorT_lmx__c_any_info_p_t_lmx__ct_happy_ptr_deleterT_lmx__c_any_info_t_t getany_attributes() {
    SWIGTYPE_p_lmx__ct_non_pod_containerT_lmx__c_any_info_std__vectorT_lmx__c_any_info_p_t_lmx__ct_happy_ptr_deleterT_lmx__c_any_info_t_t ret = new SWIGTYPE_p_lmx__ct_non_pod_containerT_lmx__c_any_info_std__vectorT_lmx__c_any_info_p_t_lmx__ct_happy_ptr_deleterT_lmx__c_any_info_t_t(CxFModulePINVOKE.CustomResources_getany_attributes(swigCPtr), false);
    return ret;
  }

  public void getany_attribute(uint a_index, string ap_namespace, string ap_name, string ap_value) {
    CxFModulePINVOKE.CustomResources_getany_attribute(swigCPtr, a_index, ap_namespace, ap_name, ap_value);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the count from the native side; valid indexes for the index-taking attribute methods
  /// are 0 up to this value minus one.
  /// </summary>
  public uint sizeany_attribute() {
    uint ret = CxFModulePINVOKE.CustomResources_sizeany_attribute(swigCPtr);
    return ret;
  }

  public void appendany_attribute(string ar_name, string ar_value) {
    CxFModulePINVOKE.CustomResources_appendany_attribute(swigCPtr, ar_name, ar_value);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void insertany_attribute(uint a_index, string ar_name, string ar_value) {
    CxFModulePINVOKE.CustomResources_insertany_attribute(swigCPtr, a_index, ar_name, ar_value);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The index is passed through unchecked on the managed side, and no pending-exception check
  /// follows.
  /// </summary>
  public void deleteany_attribute(uint a_index) {
    CxFModulePINVOKE.CustomResources_deleteany_attribute(swigCPtr, a_index);
  }

  public void clearany_attribute() {
    CxFModulePINVOKE.CustomResources_clearany_attribute(swigCPtr);
  }

  /// <summary>
  /// The returned wrapper does not own its native object, and a_index is not checked before the
  /// native call.
  /// </summary>
  public inner_CustomResources get_inner_CustomResources(uint a_index) {
    inner_CustomResources ret = new inner_CustomResources(CxFModulePINVOKE.CustomResources_get_inner_CustomResources__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// The native result is an integer status cast to elmx_error; no exception is raised, so callers
  /// must inspect it.
  /// </summary>
  public elmx_error append_inner_CustomResources() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomResources_append_inner_CustomResources__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_inner_CustomResources(inner_CustomResources a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomResources_append_inner_CustomResources__SWIG_1(swigCPtr, inner_CustomResources.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Also non-owning; the element returned is whichever one the native side treats as last.
  /// </summary>
  public inner_CustomResources back_inner_CustomResources() {
    inner_CustomResources ret = new inner_CustomResources(CxFModulePINVOKE.CustomResources_back_inner_CustomResources(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_inner_CustomResources(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomResources_insert_inner_CustomResources__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  /// <summary>
  /// The inserted element is passed through getCPtr, so a null a_p becomes a zero pointer.
  /// </summary>
  public elmx_error insert_inner_CustomResources(uint a_index, inner_CustomResources a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomResources_insert_inner_CustomResources__SWIG_1(swigCPtr, a_index, inner_CustomResources.getCPtr(a_p));
    return ret;
  }

  public void delete_inner_CustomResources(uint a_index) {
    CxFModulePINVOKE.CustomResources_delete_inner_CustomResources(swigCPtr, a_index);
  }

  public void clear_inner_CustomResources() {
    CxFModulePINVOKE.CustomResources_clear_inner_CustomResources(swigCPtr);
  }

  /// <summary>
  /// Checks for a pending exception after the native call, and only then returns the non-owning
  /// wrapper.
  /// </summary>
  public inner_CustomResources assign_inner_CustomResources(uint a_index, inner_CustomResources a) {
    inner_CustomResources ret = new inner_CustomResources(CxFModulePINVOKE.CustomResources_assign_inner_CustomResources__SWIG_0(swigCPtr, a_index, inner_CustomResources.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_inner_CustomResources() {
    uint ret = CxFModulePINVOKE.CustomResources_size_inner_CustomResources(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Answers from native state alone; the managed wrapper keeps no counts of its own.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.CustomResources_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static, so it needs no instance; returns null when the native call gives a zero pointer, and
  /// otherwise a wrapper that does not own it.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.CustomResources_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The overloads differ only in whether a debug-error object is passed; a null one is sent as a
  /// zero pointer.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomResources_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomResources_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Only this stream overload of marshal checks for a pending exception.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomResources_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomResources_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomResources_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// As with the memory constructors, the size is passed alongside the string.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomResources_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomResources_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// The c_any_info overloads check for a pending exception, unlike the file and memory ones.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomResources_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomResources_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the native reset with no status or exception check, leaving the wrapper's pointer
  /// and ownership unchanged.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.CustomResources_reset(swigCPtr);
  }

}

}

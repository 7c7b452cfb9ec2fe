/*
 * Wraps a native profile collection behind a managed handle, forwarding every call through
 * CxFModulePINVOKE with the stored pointer. Constructors create the native object from scratch, a
 * copy, an XML reader, a file, a memory buffer or a c_any_info, and the wrapper takes ownership.
 * Dispose, or the finalizer as a fallback, frees the owned native object once and zeroes the
 * handle. Element accessors hand back ProfileType wrappers made without ownership. Most edits
 * report an elmx_error code rather than throwing, and some calls rethrow an exception the native
 * side left pending.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v3 {

public class ProfileCollection : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each native call, so the finalizer
  /// cannot free the object while a call is still using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, disposal frees the native object. When false, this wrapper only borrows a pointer
  /// that something else releases.
  /// </summary>
  protected bool swigCMemOwn;

  internal ProfileCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero pointer, so callers can pass null through to native code without
  /// a NullReferenceException here.
  /// </summary>
  internal static HandleRef getCPtr(ProfileCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~ProfileCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serialises an explicit Dispose with any other Dispose call. The first call clears
    // the ownership flag and the handle, so a later call sees a zero handle and does not free the
    // object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ProfileCollection(swigCPtr);
        }
        // The handle is zeroed even when it was not owned, so calls after disposal pass a null
        // pointer instead of a stale one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ProfileCollection() : this(CxFModulePINVOKE.new_ProfileCollection__SWIG_0(), true) {
  }

  /// <summary>
  /// The native copy may leave an exception pending, which is raised here in managed code before
  /// the new wrapper is returned.
  /// </summary>
  public ProfileCollection(ProfileCollection ar_rhs) : this(CxFModulePINVOKE.new_ProfileCollection__SWIG_1(ProfileCollection.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ProfileCollection clone() {
    IntPtr cPtr = CxFModulePINVOKE.ProfileCollection_clone(swigCPtr);
    // The result is wrapped with ownership true, so disposing or finalising this wrapper
    // frees the clone's native memory.
    ProfileCollection ret = (cPtr == IntPtr.Zero) ? null : new ProfileCollection(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Only the native contents are exchanged. Each wrapper keeps its own pointer and ownership flag.
  /// </summary>
  public void swap(ProfileCollection ar_rhs) {
    CxFModulePINVOKE.ProfileCollection_swap(swigCPtr, ProfileCollection.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ProfileCollection(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ProfileCollection__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the reader and c_any_info constructors, the file and memory constructors do not check
  /// for a pending native exception.
  /// </summary>
  public ProfileCollection(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ProfileCollection__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ProfileCollection(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ProfileCollection__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// The buffer is passed as a string together with an explicit size in a_memory_size.
  /// </summary>
  public ProfileCollection(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ProfileCollection__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ProfileCollection(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ProfileCollection__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public ProfileCollection(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ProfileCollection__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ProfileCollection(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ProfileCollection__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The wrapper is created with ownership false, so disposing it leaves the element in place. Keep
  /// this collection alive while using the result.
  /// </summary>
  public ProfileType get_Profile(uint a_index) {
    ProfileType ret = new ProfileType(CxFModulePINVOKE.ProfileCollection_get_Profile__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// The native status is cast straight to elmx_error, so failures arrive as a return value and
  /// must be checked by the caller.
  /// </summary>
  public elmx_error append_Profile() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileCollection_append_Profile__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_Profile(ProfileType a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileCollection_append_Profile__SWIG_1(swigCPtr, ProfileType.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Like get_Profile, this returns a non-owning wrapper.
  /// </summary>
  public ProfileType back_Profile() {
    ProfileType ret = new ProfileType(CxFModulePINVOKE.ProfileCollection_back_Profile(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_Profile(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileCollection_insert_Profile__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_Profile(uint a_index, ProfileType a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileCollection_insert_Profile__SWIG_1(swigCPtr, a_index, ProfileType.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Neither delete_Profile nor clear_Profile returns a status or checks for a pending exception.
  /// </summary>
  public void delete_Profile(uint a_index) {
    CxFModulePINVOKE.ProfileCollection_delete_Profile(swigCPtr, a_index);
  }

  public void clear_Profile() {
    CxFModulePINVOKE.ProfileCollection_clear_Profile(swigCPtr);
  }

  /// <summary>
  /// The pending-exception check runs before the wrapper is returned, so a native failure throws
  /// instead of handing back a wrapper for a failed assignment.
  /// </summary>
  public ProfileType assign_Profile(uint a_index, ProfileType a) {
    ProfileType ret = new ProfileType(CxFModulePINVOKE.ProfileCollection_assign_Profile__SWIG_0(swigCPtr, a_index, ProfileType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_Profile() {
    uint ret = CxFModulePINVOKE.ProfileCollection_size_Profile(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ProfileCollection_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static and shared by the type. It returns null when the native pointer is zero, and the
  /// wrapper never frees the map.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.ProfileCollection_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The file-name marshal overloads report only a status code. The ostream overload also rethrows
  /// a pending native exception.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileCollection_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileCollection_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileCollection_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The file and memory unmarshal overloads do not check for a pending exception, so the returned
  /// elmx_error is their only failure signal.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileCollection_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileCollection_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileCollection_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileCollection_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// Both c_any_info overloads check for a pending native exception after the call and throw it
  /// before returning the status.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileCollection_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileCollection_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native object is reset in place, and the wrapper keeps the same pointer and ownership.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.ProfileCollection_reset(swigCPtr);
  }

}

}

/*
 * Wraps a native Resources object with the same ownership and disposal pattern as the other
 * wrappers in this namespace. The object holds three child collections, ObjectCollection,
 * ColorSpecificationCollection and ProfileCollection. Each child has four operations: a getter, an
 * assign, an isset test and an unset. The getters and assign calls return non-owning wrappers, so
 * disposing them never deletes the native collection, and this wrapper does not track how long
 * those pointers stay valid. The construction, marshal, unmarshal and reset calls match the Method
 * wrapper, with every call going through CxFModulePINVOKE along with the stored pointer.
 */
namespace com.privilio.v3
{

using System;
using System.Runtime.InteropServices;

public class Resources : IDisposable {
  /// <summary>
  /// Holds the native pointer inside a HandleRef so the wrapper stays reachable for the length of
  /// each native call; Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag: when it is true, Dispose deletes the native object, and it is cleared first so
  /// that happens only once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// The single internal entry point used by every public constructor and by clone; a false flag
  /// gives a wrapper that only borrows the native object.
  /// </summary>
  internal Resources(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Converts a wrapper into the handle passed to native calls, turning null into a zero pointer
  /// instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(Resources obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer reuses Dispose, so an owned native object that was never disposed is still
  /// released when the wrapper is collected.
  /// </summary>
  ~Resources() {
    Dispose();
  }

  /// <summary>
  /// Locks the wrapper, deletes the native object only if the pointer is nonzero and owned, and
  /// then zeroes the pointer; a repeated call finds zero and leaves the native object alone.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_Resources(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once the native side has been released, finalization has nothing left to do.
      GC.SuppressFinalize(this);
    }
  }

  public Resources() : this(CxFModulePINVOKE.new_Resources__SWIG_0(), true) {
  }

  /// <summary>
  /// The native copy happens in the chained call, so any exception native code queued during the
  /// copy can only be thrown after it returns.
  /// </summary>
  public Resources(Resources ar_rhs) : this(CxFModulePINVOKE.new_Resources__SWIG_1(Resources.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual Resources clone() {
    IntPtr cPtr = CxFModulePINVOKE.Resources_clone(swigCPtr);
    // A zero pointer yields null. Otherwise the wrapper is created with ownership, so disposing
    // the clone deletes its native object.
    Resources ret = (cPtr == IntPtr.Zero) ? null : new Resources(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Hands both native pointers to the native swap; the two wrappers keep their own pointers and
  /// ownership flags.
  /// </summary>
  public void swap(Resources ar_rhs) {
    CxFModulePINVOKE.Resources_swap(swigCPtr, Resources.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the object through ar_reader, and native code receives ap_error as a pointer so it can
  /// write a status into it.
  /// </summary>
  public Resources(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Resources__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Resources(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Resources__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public Resources(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Resources__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// The buffer string and its stated size are forwarded unchanged, so a_memory_size has to match
  /// the data in ap_memory.
  /// </summary>
  public Resources(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Resources__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public Resources(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Resources__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Builds from a c_any_info and converts any queued native exception into a thrown managed one.
  /// </summary>
  public Resources(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Resources__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Resources(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Resources__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper is created without ownership, so disposing it does not delete the
  /// collection; no null check is made here, unlike in clone.
  /// </summary>
  public ObjectCollection get_ObjectCollection() {
    ObjectCollection ret = new ObjectCollection(CxFModulePINVOKE.Resources_get_ObjectCollection__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Sends a's native pointer to the native assign, then wraps the returned collection pointer
  /// without ownership, throwing first if native code queued an exception.
  /// </summary>
  public ObjectCollection assign_ObjectCollection(ObjectCollection a) {
    ObjectCollection ret = new ObjectCollection(CxFModulePINVOKE.Resources_assign_ObjectCollection__SWIG_0(swigCPtr, ObjectCollection.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports the native isset result for ObjectCollection; unset_ObjectCollection is the call that
  /// changes it back.
  /// </summary>
  public bool isset_ObjectCollection() {
    bool ret = CxFModulePINVOKE.Resources_isset_ObjectCollection(swigCPtr);
    return ret;
  }

  public void unset_ObjectCollection() {
    CxFModulePINVOKE.Resources_unset_ObjectCollection(swigCPtr);
  }

  public ColorSpecificationCollection get_ColorSpecificationCollection() {
    ColorSpecificationCollection ret = new ColorSpecificationCollection(CxFModulePINVOKE.Resources_get_ColorSpecificationCollection__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Follows the same pattern as the ObjectCollection assign: a non-owning result, plus a check for
  /// a queued native exception.
  /// </summary>
  public ColorSpecificationCollection assign_ColorSpecificationCollection(ColorSpecificationCollection a) {
    ColorSpecificationCollection ret = new ColorSpecificationCollection(CxFModulePINVOKE.Resources_assign_ColorSpecificationCollection__SWIG_0(swigCPtr, ColorSpecificationCollection.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_ColorSpecificationCollection() {
    bool ret = CxFModulePINVOKE.Resources_isset_ColorSpecificationCollection(swigCPtr);
    return ret;
  }

  public void unset_ColorSpecificationCollection() {
    CxFModulePINVOKE.Resources_unset_ColorSpecificationCollection(swigCPtr);
  }

  /// <summary>
  /// Like the other two getters, this wraps the native pointer without taking ownership.
  /// </summary>
  public ProfileCollection get_ProfileCollection() {
    ProfileCollection ret = new ProfileCollection(CxFModulePINVOKE.Resources_get_ProfileCollection__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ProfileCollection assign_ProfileCollection(ProfileCollection a) {
    ProfileCollection ret = new ProfileCollection(CxFModulePINVOKE.Resources_assign_ProfileCollection__SWIG_0(swigCPtr, ProfileCollection.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The isset and unset pair for ProfileCollection forwards directly to native code, with no
  /// exception check.
  /// </summary>
  public bool isset_ProfileCollection() {
    bool ret = CxFModulePINVOKE.Resources_isset_ProfileCollection(swigCPtr);
    return ret;
  }

  public void unset_ProfileCollection() {
    CxFModulePINVOKE.Resources_unset_ProfileCollection(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.Resources_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A static call that returns a non-owning wrapper, or null when native code returns a zero
  /// pointer.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.Resources_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Resources_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Resources_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Only this marshal overload, the one that writes to a native stream, checks for a queued native
  /// exception; the file overloads just return the status.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Resources_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Resources_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Resources_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Resources_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Resources_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// Both c_any_info unmarshal overloads throw a queued native exception before returning the
  /// elmx_error status.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Resources_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Resources_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Resets the native object in place, so this wrapper keeps the same pointer and ownership flag.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.Resources_reset(swigCPtr);
  }

}

}

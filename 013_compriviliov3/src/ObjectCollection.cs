/*
 * Wraps a native object collection held through a handle, with every member forwarding to
 * CxFModulePINVOKE together with swigCPtr. Constructors create the native object empty, as a copy,
 * or by parsing an XML reader, a file, a memory buffer or c_any_info; marshal and unmarshal move
 * its contents to and from files, streams or memory. Most results come back as elmx_error codes,
 * while some calls also check SWIGPendingException and rethrow an exception raised on the native
 * side. Dispose, or the finalizer, deletes the native object only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v3 {

public class ObjectCollection : IDisposable {
  /// <summary>
  /// Native pointer for this collection. HandleRef keeps the wrapper reachable for the length of
  /// each P/Invoke call; the pointer is set to zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; wrappers built with false leave deletion
  /// to whoever owns the pointer.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer; cMemoryOwn decides whether Dispose deletes it.
  /// </summary>
  internal ObjectCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ObjectCollection obj) {
    // A null wrapper becomes a zero handle, so the native call receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases owned native memory if the caller never calls Dispose.
  /// </summary>
  ~ObjectCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock keeps an explicit Dispose and the finalizer from running this block at the same
    // time.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so a second Dispose cannot delete the same
          // pointer again.
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ObjectCollection(swigCPtr);
        }
        // The handle is zeroed even for non-owned wrappers, so a second Dispose skips this block.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once disposed, the finalizer has nothing left to do.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates an empty native collection owned by this wrapper.
  /// </summary>
  public ObjectCollection() : this(CxFModulePINVOKE.new_ObjectCollection__SWIG_0(), true) {
  }

  /// <summary>
  /// Native copy of ar_rhs; a failure during the copy is stored as a pending exception and thrown
  /// here, after the wrapper already holds the returned pointer.
  /// </summary>
  public ObjectCollection(ObjectCollection ar_rhs) : this(CxFModulePINVOKE.new_ObjectCollection__SWIG_1(ObjectCollection.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ObjectCollection clone() {
    // A zero pointer from the native clone yields null rather than an empty wrapper.
    IntPtr cPtr = CxFModulePINVOKE.ObjectCollection_clone(swigCPtr);
    // The clone is wrapped with ownership true, so disposing it frees the native copy.
    ObjectCollection ret = (cPtr == IntPtr.Zero) ? null : new ObjectCollection(cPtr, true);
    return ret;
  }

  public void swap(ObjectCollection ar_rhs) {
    // Exchanges contents in native code; both wrappers keep their own handles.
    CxFModulePINVOKE.ObjectCollection_swap(swigCPtr, ObjectCollection.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the collection by reading from an XML reader, with any error code written through
  /// ap_error.
  /// </summary>
  public ObjectCollection(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ObjectCollection__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Loads from a file; this overload and the next do not check for a pending exception.
  /// </summary>
  public ObjectCollection(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ObjectCollection__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ObjectCollection(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ObjectCollection__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Parses a_memory_size bytes of the given string, optionally reporting detail through
  /// ap_debug_error.
  /// </summary>
  public ObjectCollection(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ObjectCollection__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ObjectCollection(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ObjectCollection__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Builds from c_any_info; a pending exception is rethrown after construction.
  /// </summary>
  public ObjectCollection(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ObjectCollection__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ObjectCollection(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ObjectCollection__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Object get_Object(uint a_index) {
    // The wrapper is built with ownership false, so disposing it does not free the element.
    Object ret = new Object(CxFModulePINVOKE.ObjectCollection_get_Object__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_Object() {
    // The native integer result is cast to the elmx_error enum.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ObjectCollection_append_Object__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_Object(Object a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ObjectCollection_append_Object__SWIG_1(swigCPtr, Object.getCPtr(a_p));
    return ret;
  }

  public Object back_Object() {
    // Returns the last element as a non-owning wrapper.
    Object ret = new Object(CxFModulePINVOKE.ObjectCollection_back_Object(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_Object(uint a_index) {
    // Inserts at a_index and reports the outcome as an elmx_error.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ObjectCollection_insert_Object__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_Object(uint a_index, Object a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ObjectCollection_insert_Object__SWIG_1(swigCPtr, a_index, Object.getCPtr(a_p));
    return ret;
  }

  public void delete_Object(uint a_index) {
    CxFModulePINVOKE.ObjectCollection_delete_Object(swigCPtr, a_index);
  }

  public void clear_Object() {
    CxFModulePINVOKE.ObjectCollection_clear_Object(swigCPtr);
  }

  public Object assign_Object(uint a_index, Object a) {
    // The returned wrapper is non-owning; a pending native exception is thrown only after it has
    // been built.
    Object ret = new Object(CxFModulePINVOKE.ObjectCollection_assign_Object__SWIG_0(swigCPtr, a_index, Object.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_Object() {
    // Element count read from the native collection on each call.
    uint ret = CxFModulePINVOKE.ObjectCollection_size_Object(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ObjectCollection_is_occurs_ok(swigCPtr);
    return ret;
  }

  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.ObjectCollection_ns_map();
    // Shared static namespace map; null when the native side returns zero, otherwise a non-owning
    // wrapper.
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    // Writes the collection to a file, with optional debug detail.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ObjectCollection_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ObjectCollection_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    // Stream output, the only marshal overload that rethrows a pending exception.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ObjectCollection_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    // Loads from a file into the existing collection.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ObjectCollection_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ObjectCollection_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ObjectCollection_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ObjectCollection_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    // The c_any_info overloads rethrow any pending native exception before returning the code.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ObjectCollection_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ObjectCollection_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void reset() {
    // Resets the native collection in place; the handle and ownership stay unchanged.
    CxFModulePINVOKE.ObjectCollection_reset(swigCPtr);
  }

}

}

/*
 * Wraps a native collection of ColorSpecification elements behind a HandleRef and forwards every
 * operation, with that handle as the first argument, to an entry point on CxFModulePINVOKE. The
 * constructors build an owning wrapper from nothing, from another collection, from a reader, from
 * a file name, from a memory string with its size, or from a c_any_info. Accessors such as get,
 * back and assign return non-owning element wrappers, so only the collection's own Dispose frees
 * native memory. Editing and (un)marshalling calls report their outcome as an elmx_error value
 * cast from the native result, and some calls also rethrow an exception the native side left
 * pending.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class ColorSpecificationCollection : IDisposable {
  /// <summary>
  /// Wraps an existing native pointer; cMemoryOwn true makes this wrapper responsible for deleting
  /// it in Dispose. HandleRef keeps this object reachable while the pointer is in use by a native
  /// call.
  /// </summary>
  internal ColorSpecificationCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so the native side receives a null pointer instead of
  /// this method throwing.
  /// </summary>
  internal static HandleRef getCPtr(ColorSpecificationCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs only if Dispose was never called, since Dispose suppresses finalization; it
  /// still frees owned native memory.
  /// </summary>
  ~ColorSpecificationCollection() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared before the delete call and the handle is zeroed afterwards, so a
  /// second Dispose, or the finalizer, finds a zero handle and deletes nothing. A non-owning
  /// wrapper only drops its handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ColorSpecificationCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates an empty native collection that this wrapper owns.
  /// </summary>
  public ColorSpecificationCollection() : this(CxFModulePINVOKE.new_ColorSpecificationCollection__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies ar_rhs on the native side; a null ar_rhs is passed as a zero handle, and any exception
  /// the native call records is thrown here.
  /// </summary>
  public ColorSpecificationCollection(ColorSpecificationCollection ar_rhs) : this(CxFModulePINVOKE.new_ColorSpecificationCollection__SWIG_1(ColorSpecificationCollection.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ColorSpecificationCollection clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpecificationCollection_clone(swigCPtr);
    // The clone is wrapped with ownership true, so disposing or finalizing it deletes the
    // native copy, and a zero pointer gives null rather than a wrapper around nothing.
    ColorSpecificationCollection ret = (cPtr == IntPtr.Zero) ? null : new ColorSpecificationCollection(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Exchanges contents natively; each wrapper keeps its own handle and ownership flag, so neither
  /// wrapper changes which native object it deletes.
  /// </summary>
  public void swap(ColorSpecificationCollection ar_rhs) {
    CxFModulePINVOKE.ColorSpecificationCollection_swap(swigCPtr, ColorSpecificationCollection.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The reader and any-info constructors check for a pending native exception after construction;
  /// the file and memory overloads below do not.
  /// </summary>
  public ColorSpecificationCollection(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorSpecificationCollection__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the collection by reading the named file; the overload without ap_debug_error calls a
  /// separate native entry point rather than passing a null one.
  /// </summary>
  public ColorSpecificationCollection(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorSpecificationCollection__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorSpecificationCollection(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorSpecificationCollection__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// The memory is passed as a string together with an explicit a_memory_size, both forwarded
  /// unchanged.
  /// </summary>
  public ColorSpecificationCollection(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorSpecificationCollection__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorSpecificationCollection(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorSpecificationCollection__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public ColorSpecificationCollection(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorSpecificationCollection__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorSpecificationCollection(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorSpecificationCollection__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The wrapper is created with ownership false, so disposing it never deletes the element. Unlike
  /// clone, a zero native result still yields a wrapper (with a zero handle) rather than null.
  /// </summary>
  public ColorSpecification get_ColorSpecification(uint a_index) {
    ColorSpecification ret = new ColorSpecification(CxFModulePINVOKE.ColorSpecificationCollection_get_ColorSpecification__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// Appends a new element built by the native side; the overload below appends a_p instead. Both
  /// return the native status as elmx_error.
  /// </summary>
  public elmx_error append_ColorSpecification() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpecificationCollection_append_ColorSpecification__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_ColorSpecification(ColorSpecification a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpecificationCollection_append_ColorSpecification__SWIG_1(swigCPtr, ColorSpecification.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Returns a non-owning wrapper for the last element, with the same zero-pointer behaviour as
  /// get_ColorSpecification.
  /// </summary>
  public ColorSpecification back_ColorSpecification() {
    ColorSpecification ret = new ColorSpecification(CxFModulePINVOKE.ColorSpecificationCollection_back_ColorSpecification(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Inserts at a_index and returns the status; no pending-exception check follows, so problems
  /// surface only through the returned value.
  /// </summary>
  public elmx_error insert_ColorSpecification(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpecificationCollection_insert_ColorSpecification__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_ColorSpecification(uint a_index, ColorSpecification a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpecificationCollection_insert_ColorSpecification__SWIG_1(swigCPtr, a_index, ColorSpecification.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Removes one element; nothing is returned, so success can only be checked afterwards, for
  /// example through size_ColorSpecification.
  /// </summary>
  public void delete_ColorSpecification(uint a_index) {
    CxFModulePINVOKE.ColorSpecificationCollection_delete_ColorSpecification(swigCPtr, a_index);
  }

  public void clear_ColorSpecification() {
    CxFModulePINVOKE.ColorSpecificationCollection_clear_ColorSpecification(swigCPtr);
  }

  /// <summary>
  /// Replaces the element at a_index with a and returns a non-owning wrapper from the native call;
  /// a pending native exception is thrown before that wrapper is returned.
  /// </summary>
  public ColorSpecification assign_ColorSpecification(uint a_index, ColorSpecification a) {
    ColorSpecification ret = new ColorSpecification(CxFModulePINVOKE.ColorSpecificationCollection_assign_ColorSpecification__SWIG_0(swigCPtr, a_index, ColorSpecification.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Element count as reported natively, returned as an unsigned value.
  /// </summary>
  public uint size_ColorSpecification() {
    uint ret = CxFModulePINVOKE.ColorSpecificationCollection_size_ColorSpecification(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Passes through a native boolean check on the collection.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpecificationCollection_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static and instance-independent; a zero pointer gives null, otherwise a non-owning wrapper.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpecificationCollection_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Writes the collection to the named file; of the marshal overloads only the ostream one checks
  /// for a pending exception.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpecificationCollection_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpecificationCollection_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpecificationCollection_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads into this existing collection from a file; the status is returned and no exception check
  /// follows.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpecificationCollection_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpecificationCollection_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Memory variants take the same string-plus-size pair as the memory constructors.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpecificationCollection_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpecificationCollection_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// Only the c_any_info unmarshal overloads rethrow a pending native exception.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpecificationCollection_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpecificationCollection_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the native reset and returns nothing.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.ColorSpecificationCollection_reset(swigCPtr);
  }

  /// <summary>
  /// Decides whether Dispose deletes the native object; it is protected so derived wrappers can
  /// read or clear it.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Set to a zero handle by Dispose; calls made after that pass the zero handle to native code.
  /// </summary>
  private HandleRef swigCPtr;
}
}

/*
 * Wraps a native DeviceColorValues object that holds an indexed sequence of
 * inner_DeviceColorValues items and can be read from or written to XML. Every call forwards the
 * native handle in swigCPtr to CxFModulePINVOKE, so the wrapper holds no data of its own.
 * Constructors either create an empty object, copy one, or parse from a reader, a file, a memory
 * buffer or a c_any_info, with errors reported through the ap_error argument. Item accessors
 * return non-owning wrappers into this object's storage. Dispose frees the native object only when
 * this wrapper owns it.
 */
namespace com.privilio.v3 {
  using System;
  using System.Runtime.InteropServices;

public class DeviceColorValues : IDisposable {
  /// <summary>
  /// True only when this wrapper must delete the native object. Dispose clears it before deleting,
  /// so a second Dispose cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the wrapper stays reachable during a
  /// native call and the finalizer cannot free the object mid-call.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn picks who frees the pointer: true for objects this class creates, false for views
  /// into memory owned elsewhere.
  /// </summary>
  internal DeviceColorValues(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
  /// throwing here.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(DeviceColorValues obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs on the finalizer thread and reaches the same cleanup as an explicit Dispose, so an
  /// undisposed owning wrapper still frees its native object.
  /// </summary>
  ~DeviceColorValues() {
    Dispose();
  }

  /// <summary>
  /// Can be called more than once: after the first call the handle is zero and the body is skipped.
  /// The lock keeps an explicit Dispose and the finalizer from both deleting the same object.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_DeviceColorValues(swigCPtr);
        }
        // Zeroing the handle runs whether or not this wrapper owned it, so later calls through
        // this instance pass a null pointer.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // This runs on every call, even when the handle was already zero.
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates an empty native object that this wrapper owns.
  /// </summary>
  public DeviceColorValues() : this(CxFModulePINVOKE.new_DeviceColorValues__SWIG_0(), true) {
  }

  /// <summary>
  /// Makes a native copy of ar_rhs that this wrapper owns. An error raised natively during the copy
  /// is rethrown here as a managed exception.
  /// </summary>
  public DeviceColorValues(DeviceColorValues ar_rhs) : this(CxFModulePINVOKE.new_DeviceColorValues__SWIG_1(DeviceColorValues.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual DeviceColorValues clone() {
    global::System.IntPtr cPtr = CxFModulePINVOKE.DeviceColorValues_clone(swigCPtr);
    // A zero pointer from native maps to null. The wrapper is created owning, so disposing it
    // deletes the native copy.
    DeviceColorValues ret = (cPtr == global::System.IntPtr.Zero) ? null : new DeviceColorValues(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Swaps native contents with ar_rhs. Each wrapper keeps its own handle and ownership flag.
  /// </summary>
  public void swap(DeviceColorValues ar_rhs) {
    CxFModulePINVOKE.DeviceColorValues_swap(swigCPtr, DeviceColorValues.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the object from an XML reader. Parse problems go to ap_error, while native exceptions
  /// are rethrown.
  /// </summary>
  public DeviceColorValues(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_DeviceColorValues__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Parses the named file. There is no pending-exception check here, so failures show up only
  /// through ap_error and ap_debug_error.
  /// </summary>
  public DeviceColorValues(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_DeviceColorValues__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public DeviceColorValues(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_DeviceColorValues__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Parses ap_memory, where a_memory_size gives the byte count to read.
  /// </summary>
  public DeviceColorValues(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_DeviceColorValues__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public DeviceColorValues(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_DeviceColorValues__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Builds the object from the content held in ar_any_info.
  /// </summary>
  public DeviceColorValues(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_DeviceColorValues__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public DeviceColorValues(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_DeviceColorValues__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The wrapper is non-owning, so disposing it never frees the item. Keep this object alive while
  /// the returned item is in use.
  /// </summary>
  public inner_DeviceColorValues get_inner_DeviceColorValues(uint a_index) {
    inner_DeviceColorValues ret = new inner_DeviceColorValues(CxFModulePINVOKE.DeviceColorValues_get_inner_DeviceColorValues__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// Appends a default item and returns the native status, not the new item. Use
  /// back_inner_DeviceColorValues to reach it.
  /// </summary>
  public elmx_error append_inner_DeviceColorValues() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceColorValues_append_inner_DeviceColorValues__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Appends a_p and reports the result as an elmx_error.
  /// </summary>
  public elmx_error append_inner_DeviceColorValues(inner_DeviceColorValues a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceColorValues_append_inner_DeviceColorValues__SWIG_1(swigCPtr, inner_DeviceColorValues.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Gives a non-owning view of the last item.
  /// </summary>
  public inner_DeviceColorValues back_inner_DeviceColorValues() {
    inner_DeviceColorValues ret = new inner_DeviceColorValues(CxFModulePINVOKE.DeviceColorValues_back_inner_DeviceColorValues(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Inserts a default item at a_index and returns a status code.
  /// </summary>
  public elmx_error insert_inner_DeviceColorValues(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceColorValues_insert_inner_DeviceColorValues__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_inner_DeviceColorValues(uint a_index, inner_DeviceColorValues a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceColorValues_insert_inner_DeviceColorValues__SWIG_1(swigCPtr, a_index, inner_DeviceColorValues.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Removes the item at a_index. Views fetched earlier may then point at moved or freed items.
  /// </summary>
  public void delete_inner_DeviceColorValues(uint a_index) {
    CxFModulePINVOKE.DeviceColorValues_delete_inner_DeviceColorValues(swigCPtr, a_index);
  }

  public void clear_inner_DeviceColorValues() {
    CxFModulePINVOKE.DeviceColorValues_clear_inner_DeviceColorValues(swigCPtr);
  }

  /// <summary>
  /// Replaces the item at a_index with a and returns a non-owning view of the stored item. A native
  /// exception is rethrown after the call.
  /// </summary>
  public inner_DeviceColorValues assign_inner_DeviceColorValues(uint a_index, inner_DeviceColorValues a) {
    inner_DeviceColorValues ret = new inner_DeviceColorValues(CxFModulePINVOKE.DeviceColorValues_assign_inner_DeviceColorValues__SWIG_0(swigCPtr, a_index, inner_DeviceColorValues.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Example: after two appends on an empty object this returns 2.
  /// </summary>
  public uint size_inner_DeviceColorValues() {
    uint ret = CxFModulePINVOKE.DeviceColorValues_size_inner_DeviceColorValues(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Reports whether the item count satisfies the native occurrence check.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.DeviceColorValues_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static, with no instance handle. A zero pointer gives null, otherwise a non-owning wrapper, so
  /// the caller must not free the map.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    global::System.IntPtr cPtr = CxFModulePINVOKE.DeviceColorValues_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Writes this object as XML to the named file and returns the native status.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceColorValues_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceColorValues_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Writes to a native output stream and rethrows any native exception after the call.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceColorValues_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the named file into this existing object and returns the status.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceColorValues_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceColorValues_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Reads a_memory_size bytes of ap_memory into this object.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceColorValues_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceColorValues_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// Fills this object from ar_any_info and rethrows any native exception.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceColorValues_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceColorValues_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Resets the native object's contents. The handle and ownership stay unchanged.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.DeviceColorValues_reset(swigCPtr);
  }

}
}

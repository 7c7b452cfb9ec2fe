/*
 * Wraps a native DeviceFilter object in a managed class whose calls all forward through
 * CxFModulePINVOKE with the stored native handle. Constructors build the native object from
 * nothing, a copy, an XML reader, a file, a memory buffer or a c_any_info, and the wrapper takes
 * ownership of it. Dispose, reached directly or from the finalizer, deletes the native object at
 * most once. The marshal and unmarshal overloads write or read the object and return the native
 * result cast to elmx_error, and some overloads also rethrow an exception that the native call
 * left pending.
 */
namespace com.privilio.v3 {
using System;
using System.Runtime.InteropServices;

public class DeviceFilter : DeviceFilterType {
  /// <summary>
  /// Holds the native pointer paired with this wrapper, so the wrapper stays reachable while a
  /// native call is running; Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by DeviceFilterUpcast, while this class keeps
  /// the original pointer; cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  internal DeviceFilter(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.DeviceFilterUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DeviceFilter obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
    // access throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeviceFilter() {
    Dispose();
  }

  public override void Dispose() {
    // The lock serializes Dispose calls. The zero-handle test makes a second call skip deletion,
    // and clearing swigCMemOwn before delete_DeviceFilter ensures the object is freed once; a
    // non-owning wrapper only drops its pointer.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_DeviceFilter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The object is already released at this point, so the finalizer is not needed; base.Dispose
      // then handles the base's own state.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public DeviceFilter() : this(CxFModulePINVOKE.new_DeviceFilter__SWIG_0(), true) {
  }

  /// <summary>
  /// A null ar_rhs reaches the native copy as a zero pointer; any exception raised natively is
  /// rethrown after construction.
  /// </summary>
  public DeviceFilter(DeviceFilter ar_rhs) : this(CxFModulePINVOKE.new_DeviceFilter__SWIG_1(DeviceFilter.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override DeviceFilterType clone() {
    IntPtr cPtr = CxFModulePINVOKE.DeviceFilter_clone(swigCPtr);
    // A clone is wrapped with ownership true, so disposing it frees the native copy. A zero
    // pointer yields null rather than a wrapper.
    DeviceFilter ret = (cPtr == IntPtr.Zero) ? null : new DeviceFilter(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Builds from an XML reader, with failures reported through ap_error or as a rethrown pending
  /// exception.
  /// </summary>
  public DeviceFilter(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_DeviceFilter__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The file and memory constructors do no pending-exception check, so failures surface only
  /// through ap_error.
  /// </summary>
  public DeviceFilter(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_DeviceFilter__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public DeviceFilter(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_DeviceFilter__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// ap_memory is passed together with an explicit a_memory_size rather than relying on the
  /// string's length.
  /// </summary>
  public DeviceFilter(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_DeviceFilter__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public DeviceFilter(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_DeviceFilter__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// The c_any_info constructors rethrow a pending native exception, unlike the file and memory
  /// forms.
  /// </summary>
  public DeviceFilter(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_DeviceFilter__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public DeviceFilter(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_DeviceFilter__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.DeviceFilter_ns_map();
    // The returned wrapper is created without ownership, so disposing it never frees the shared
    // native namespace map.
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    // Failures come back as the returned elmx_error value; this overload does not throw.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceFilter_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceFilter_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceFilter_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    // Only the stream overload checks for a pending exception, which allows stream errors to
    // arrive as exceptions.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    // Reads the file into this object and reports failure only through the returned code.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceFilter_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceFilter_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    // Parses a_memory_size units of ap_memory into this object.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceFilter_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceFilter_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceFilter_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    // Along with the returned code, the c_any_info overloads rethrow any exception the native call
    // raised.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceFilter_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}

/*
 * Wraps a native geometry-choice object that is built, copied, read from XML sources and written
 * back through the native entry points in CxFModulePINVOKE. It derives from GeometryChoiceType, so
 * one instance holds two handles to the same native object: the base handle gets the upcast
 * pointer and this class keeps the raw one. Each public constructor creates, copies or parses a
 * native object and marks the wrapper as its owner. marshal writes the object out and unmarshal
 * reads into it, each returning the native result cast to elmx_error. Dispose must free the owned
 * object exactly once across both levels.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class GeometryChoice : GeometryChoiceType {
  /// <summary>
  /// Raw pointer for this derived view, kept apart from the base handle that holds the upcast
  /// pointer; Dispose zeroes it.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor runs first with the upcast pointer and stores cMemoryOwn in swigCMemOwn,
  /// which this class's Dispose then reads and clears.
  /// </summary>
  internal GeometryChoice(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.GeometryChoiceUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GeometryChoice obj) {
    // A null wrapper becomes a zero handle rather than an exception, so native code receives
    // IntPtr.Zero.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~GeometryChoice() {
    Dispose();
  }

  /// <summary>
  /// swigCMemOwn is cleared before base.Dispose runs, so the base does not delete the object a
  /// second time. For an owning instance, delete_GeometryChoice runs once and the base then only
  /// zeroes its own handle. On a second call the handle is already zero and nothing is deleted. The
  /// lock makes the flag check and the delete happen together.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_GeometryChoice(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public GeometryChoice() : this(CxFModulePINVOKE.new_GeometryChoice__SWIG_0(), true) {
  }

  public GeometryChoice(GeometryChoice ar_rhs) : this(CxFModulePINVOKE.new_GeometryChoice__SWIG_1(GeometryChoice.getCPtr(ar_rhs)), true) {
    // A native error recorded during the copy is rethrown here as a managed exception, after the
    // wrapper already exists.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned clone is owning, so disposing it frees its native memory.
  /// </summary>
  public override GeometryChoiceType clone() {
    // The declared return type is the base class, but the object created is a GeometryChoice. A
    // zero pointer from the native clone yields null.
    IntPtr cPtr = CxFModulePINVOKE.GeometryChoice_clone(swigCPtr);
    GeometryChoice ret = (cPtr == IntPtr.Zero) ? null : new GeometryChoice(cPtr, true);
    return ret;
  }

  public void swap(GeometryChoice ar_rhs) {
    // A null argument is passed as a zero handle.
    CxFModulePINVOKE.GeometryChoice_swap(swigCPtr, GeometryChoice.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public GeometryChoice(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_GeometryChoice__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This constructor and the other file-name and memory-buffer ones do not check for a pending
  /// native exception. The reader and any-info constructors do.
  /// </summary>
  public GeometryChoice(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_GeometryChoice__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public GeometryChoice(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_GeometryChoice__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public GeometryChoice(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_GeometryChoice__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public GeometryChoice(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_GeometryChoice__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public GeometryChoice(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_GeometryChoice__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public GeometryChoice(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_GeometryChoice__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.GeometryChoice_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The map is wrapped with ownership false, so disposing it never frees native memory. A zero
  /// pointer gives null.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.GeometryChoice_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The file-name and memory overloads of marshal and unmarshal return only the native code. The
  /// stream and any-info overloads also rethrow a pending native exception.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.GeometryChoice_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.GeometryChoice_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.GeometryChoice_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.GeometryChoice_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.GeometryChoice_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.GeometryChoice_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.GeometryChoice_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.GeometryChoice_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.GeometryChoice_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.GeometryChoice_reset(swigCPtr);
  }

}

}

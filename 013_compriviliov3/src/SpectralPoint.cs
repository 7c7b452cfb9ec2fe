/*
 * Wraps a native spectral point holding two numbers, WL and a SpectralPoint value, behind a
 * managed handle. Every public member forwards to CxFModulePINVOKE. Construction either allocates
 * a native object (empty, copied, or read from a reader, file, memory string or c_any_info) with
 * ownership, or adopts a given pointer. Dispose and the finalizer release an owned object at most
 * once. Results come back as doubles or as native statuses cast to elmx_error, and some calls
 * rethrow a pending native exception afterwards.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v3 {

public class SpectralPoint : IDisposable {
  /// <summary>
  /// Handle kept in a HandleRef so the wrapper is not collected mid-call; zeroed by Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag; it is set false before the native delete, so only the first Dispose frees
  /// memory.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps the given pointer without copying; cMemoryOwn controls whether Dispose deletes it.
  /// </summary>
  internal SpectralPoint(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, which native calls then receive in its place.
  /// </summary>
  internal static HandleRef getCPtr(SpectralPoint obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Reached only when Dispose was skipped, because Dispose suppresses finalization.
  /// </summary>
  ~SpectralPoint() {
    Dispose();
  }

  public virtual void Dispose() {
    // Holding the lock keeps two Dispose calls on the same wrapper from both seeing a non-zero
    // handle.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_SpectralPoint(swigCPtr);
        }
        // Cleared even for non-owning wrappers, so any later call passes a zero handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public SpectralPoint() : this(CxFModulePINVOKE.new_SpectralPoint__SWIG_0(), true) {
  }

  /// <summary>
  /// Native copy of ar_rhs, owned by the new wrapper; a pending native exception is thrown after
  /// the handle is stored.
  /// </summary>
  public SpectralPoint(SpectralPoint ar_rhs) : this(CxFModulePINVOKE.new_SpectralPoint__SWIG_1(SpectralPoint.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Owning wrapper over the native clone, or null if the native call returns zero.
  /// </summary>
  public virtual SpectralPoint clone() {
    IntPtr cPtr = CxFModulePINVOKE.SpectralPoint_clone(swigCPtr);
    SpectralPoint ret = (cPtr == IntPtr.Zero) ? null : new SpectralPoint(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Swaps native contents only; each wrapper keeps its own handle and ownership flag.
  /// </summary>
  public void swap(SpectralPoint ar_rhs) {
    CxFModulePINVOKE.SpectralPoint_swap(swigCPtr, SpectralPoint.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reader-based construction, followed by a pending-exception check that the file and memory
  /// overloads below do not perform.
  /// </summary>
  public SpectralPoint(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_SpectralPoint__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SpectralPoint(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_SpectralPoint__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public SpectralPoint(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_SpectralPoint__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public SpectralPoint(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_SpectralPoint__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public SpectralPoint(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_SpectralPoint__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Both c_any_info constructors check for and rethrow a pending native exception.
  /// </summary>
  public SpectralPoint(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_SpectralPoint__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SpectralPoint(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_SpectralPoint__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public double get_WL() {
    double ret = CxFModulePINVOKE.SpectralPoint_get_WL(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Setters return the native status cast to elmx_error without checking for a pending exception.
  /// </summary>
  public elmx_error set_WL(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SpectralPoint_set_WL(swigCPtr, a);
    return ret;
  }

  public double get_SpectralPoint() {
    double ret = CxFModulePINVOKE.SpectralPoint_get_SpectralPoint(swigCPtr);
    return ret;
  }

  public elmx_error set_SpectralPoint(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SpectralPoint_set_SpectralPoint(swigCPtr, a);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.SpectralPoint_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The map wrapper never owns its pointer, so disposing it leaves the native map intact; zero
  /// yields null.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.SpectralPoint_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SpectralPoint_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SpectralPoint_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// The only marshal overload here that rethrows a pending native exception.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SpectralPoint_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills the existing native object; the file and memory unmarshal overloads report only through
  /// the returned status.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SpectralPoint_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SpectralPoint_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SpectralPoint_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SpectralPoint_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SpectralPoint_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SpectralPoint_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Resets native state in place; the handle and ownership are unchanged.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.SpectralPoint_reset(swigCPtr);
  }

}

}

/*
 * Wraps a native wavelength-range object in a managed class, and each member forwards to a
 * CxFModulePINVOKE function along with the stored handle. Public constructors create a new native
 * object, copy one, or parse one from an XML reader, a file, a memory buffer or any-info, and the
 * wrapper owns each of them. The object can then read and set StartWL and Increment, check
 * occurrence, and write itself out to a file or stream, or reload its contents. Dispose deletes
 * the native object only when this wrapper owns it, then zeroes the handle. Some native calls
 * leave a pending exception, which the wrapper rethrows straight after the call.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class WavelengthRange : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each native call, so the finalizer
  /// cannot run in the middle of one; it holds zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer; cMemoryOwn decides whether Dispose deletes it, and every
  /// public constructor passes true.
  /// </summary>
  internal WavelengthRange(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(WavelengthRange obj) {
    // A null wrapper becomes a zero handle, so native functions receive a null pointer rather than
    // the call throwing NullReferenceException here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose so that owned native memory is still freed when the caller never disposes.
  /// </summary>
  ~WavelengthRange() {
    Dispose();
  }

  public virtual void Dispose() {
    // Serializes Dispose calls on the same instance so the native delete cannot happen twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so a repeated Dispose cannot delete again.
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_WavelengthRange(swigCPtr);
        }
        // The handle is zeroed even when not owned, so later calls pass a null pointer to the
        // native side.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public WavelengthRange() : this(CxFModulePINVOKE.new_WavelengthRange__SWIG_0(), true) {
  }

  /// <summary>
  /// Copy constructor: the native side duplicates ar_rhs into a new object that this wrapper owns.
  /// </summary>
  public WavelengthRange(WavelengthRange ar_rhs) : this(CxFModulePINVOKE.new_WavelengthRange__SWIG_1(WavelengthRange.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual WavelengthRange clone() {
    IntPtr cPtr = CxFModulePINVOKE.WavelengthRange_clone(swigCPtr);
    // The clone is wrapped with ownership true, so disposing the returned wrapper deletes
    // the native clone.
    WavelengthRange ret = (cPtr == IntPtr.Zero) ? null : new WavelengthRange(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Exchanges the contents of the two native objects; each wrapper keeps its own handle and
  /// ownership.
  /// </summary>
  public void swap(WavelengthRange ar_rhs) {
    CxFModulePINVOKE.WavelengthRange_swap(swigCPtr, WavelengthRange.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the object by parsing from an XML reader, with errors reported through ap_error.
  /// </summary>
  public WavelengthRange(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_WavelengthRange__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the object from the named file; the overload below omits the debug-error output.
  /// </summary>
  public WavelengthRange(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_WavelengthRange__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public WavelengthRange(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_WavelengthRange__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Parses a_memory_size characters of ap_memory; the next overload omits the debug-error output.
  /// </summary>
  public WavelengthRange(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_WavelengthRange__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public WavelengthRange(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_WavelengthRange__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Builds the object from any-info content.
  /// </summary>
  public WavelengthRange(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_WavelengthRange__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public WavelengthRange(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_WavelengthRange__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ushort get_StartWL() {
    // Unsigned 16-bit value, range 0 to 65535.
    ushort ret = CxFModulePINVOKE.WavelengthRange_get_StartWL(swigCPtr);
    return ret;
  }

  public elmx_error set_StartWL(ushort a) {
    // The native status code is cast to elmx_error and returned rather than thrown.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.WavelengthRange_set_StartWL(swigCPtr, a);
    return ret;
  }

  public short get_Increment() {
    // Signed 16-bit, so the increment may be negative, from -32768 to 32767.
    short ret = CxFModulePINVOKE.WavelengthRange_get_Increment(swigCPtr);
    return ret;
  }

  public elmx_error set_Increment(short a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.WavelengthRange_set_Increment(swigCPtr, a);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.WavelengthRange_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static accessor; its wrapper is created without ownership, so disposing it never frees the
  /// native map.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.WavelengthRange_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Writes the object to the named file and returns the native status as elmx_error.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.WavelengthRange_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.WavelengthRange_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Stream variant; a pending native exception is rethrown instead of only being reported in the
  /// status.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.WavelengthRange_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Replaces this object's contents with what is read from the named file.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.WavelengthRange_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.WavelengthRange_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Replaces the contents from the first a_memory_size characters of ap_memory.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.WavelengthRange_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.WavelengthRange_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// Replaces the contents from any-info, rethrowing a pending native exception.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.WavelengthRange_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.WavelengthRange_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Resets the native object's contents in place; the handle and ownership stay unchanged.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.WavelengthRange_reset(swigCPtr);
  }

}

}

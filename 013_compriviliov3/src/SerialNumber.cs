/*
 * Wraps a native SerialNumber object behind a HandleRef and forwards every operation through
 * CxFModulePINVOKE. Each wrapper carries an ownership flag, and an owning wrapper deletes its
 * native object at most once, from Dispose or from the finalizer, after which its handle is zero.
 * The public constructors, the copy constructor and clone produce owning wrappers, while the
 * static ns_map produces a non-owning one. Reading and writing the object go through the marshal
 * and unmarshal overloads, which hand back the native result as an elmx_error. Some calls also
 * turn an exception left pending by the native side into a thrown managed exception.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class SerialNumber : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each platform call, so the finalizer
  /// cannot run and delete the native object while a call is still using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; when false the pointer is only forgotten and the
  /// native memory is left alone.
  /// </summary>
  protected bool swigCMemOwn;

  internal SerialNumber(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so the native function receives a null pointer instead
  /// of this method throwing a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(SerialNumber obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SerialNumber() {
    Dispose();
  }

  /// <summary>
  /// The lock serialises a Dispose from user code with one from the finalizer. The flag is cleared
  /// before delete_SerialNumber so a second pass cannot delete twice, and the handle is zeroed so
  /// any later pass skips the whole block.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_SerialNumber(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so the finalizer does not run for this
      // instance after any Dispose.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The new native object is owned by this wrapper and is freed by Dispose or, failing that, by
  /// the finalizer.
  /// </summary>
  public SerialNumber() : this(CxFModulePINVOKE.new_SerialNumber__SWIG_0(), true) {
  }

  public SerialNumber(SerialNumber ar_rhs) : this(CxFModulePINVOKE.new_SerialNumber__SWIG_1(SerialNumber.getCPtr(ar_rhs)), true) {
    // A native failure during the copy is recorded as a pending exception instead of crossing the
    // boundary; checking right after the call rethrows it here as a managed exception.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual SerialNumber clone() {
    IntPtr cPtr = CxFModulePINVOKE.SerialNumber_clone(swigCPtr);
    // A zero pointer comes back as null; otherwise the returned wrapper owns the copy and must be
    // disposed separately from this one.
    SerialNumber ret = (cPtr == IntPtr.Zero) ? null : new SerialNumber(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Exchanges the native contents of the two objects; each wrapper keeps its own handle and
  /// ownership flag.
  /// </summary>
  public void swap(SerialNumber ar_rhs) {
    CxFModulePINVOKE.SerialNumber_swap(swigCPtr, SerialNumber.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SerialNumber(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_SerialNumber__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The file-name and memory constructors do not check for a pending exception after the native
  /// call, unlike the reader and c_any_info constructors.
  /// </summary>
  public SerialNumber(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_SerialNumber__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public SerialNumber(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_SerialNumber__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public SerialNumber(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_SerialNumber__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public SerialNumber(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_SerialNumber__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public SerialNumber(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_SerialNumber__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SerialNumber(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_SerialNumber__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.SerialNumber_is_occurs_ok(swigCPtr);
    return ret;
  }

  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.SerialNumber_ns_map();
    // Built with ownership false, so disposing the returned wrapper never deletes the native map
    // it points at.
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The native integer result is cast to elmx_error and returned without checking for a pending
  /// exception.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SerialNumber_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SerialNumber_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Among the marshal overloads, only this stream one checks for a pending exception, which it
  /// throws before the error code can be returned.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SerialNumber_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SerialNumber_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SerialNumber_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SerialNumber_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SerialNumber_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// Both c_any_info overloads check for a pending exception after the native call, so they can
  /// throw as well as return an error code.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SerialNumber_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SerialNumber_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes straight to the native reset; nothing is returned and no pending exception is checked.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.SerialNumber_reset(swigCPtr);
  }

}

}

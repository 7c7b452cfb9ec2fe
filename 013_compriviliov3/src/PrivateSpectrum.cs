/*
 * Wraps a native PrivateSpectrum object behind a handle, forwarding each call to the matching
 * CxFModulePINVOKE entry point. Every public constructor gets a fresh native pointer and passes it
 * to the internal constructor with ownership set. Dispose, or the finalizer, then deletes that
 * native object once. Field accessors come in get, set, isset and unset groups, and the marshal
 * and unmarshal overloads write or read the whole object through a file name, memory buffer,
 * stream or c_any_info. Native failures come back as elmx_error codes, while some calls also
 * rethrow a pending native exception as a managed one.
 */
namespace com.privilio.v3 {
using System;
using System.Runtime.InteropServices;

public class PrivateSpectrum : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper, so the wrapper stays reachable while a native call
  /// runs; it is set to a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; wrappers made with false never free what they
  /// point to.
  /// </summary>
  protected bool swigCMemOwn;

  internal PrivateSpectrum(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so passing a null wrapper sends a null pointer to the native side.
  /// </summary>
  internal static HandleRef getCPtr(PrivateSpectrum obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// An owning wrapper that is never disposed still frees its native object when it is collected.
  /// </summary>
  ~PrivateSpectrum() {
    Dispose();
  }

  /// <summary>
  /// The flag is cleared before the delete and the handle is zeroed afterwards, so a second call
  /// finds a zero handle and deletes nothing; later calls on this wrapper pass a zero pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_PrivateSpectrum(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public PrivateSpectrum() : this(CxFModulePINVOKE.new_PrivateSpectrum__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds an owned native copy of ar_rhs; an error the native side records during the call is
  /// rethrown here as a managed exception.
  /// </summary>
  public PrivateSpectrum(PrivateSpectrum ar_rhs) : this(CxFModulePINVOKE.new_PrivateSpectrum__SWIG_1(PrivateSpectrum.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual PrivateSpectrum clone() {
    IntPtr cPtr = CxFModulePINVOKE.PrivateSpectrum_clone(swigCPtr);
    // This wrapper is created with cMemoryOwn true, so its Dispose or finalizer deletes the
    // native copy; a zero pointer gives null.
    PrivateSpectrum ret = (cPtr == IntPtr.Zero) ? null : new PrivateSpectrum(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Exchanges the contents of the two native objects; each wrapper keeps its own pointer and
  /// ownership flag.
  /// </summary>
  public void swap(PrivateSpectrum ar_rhs) {
    CxFModulePINVOKE.PrivateSpectrum_swap(swigCPtr, PrivateSpectrum.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the native object from a reader; the outcome is written through ap_error rather than
  /// returned.
  /// </summary>
  public PrivateSpectrum(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_PrivateSpectrum__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The file-name and memory constructors do not check for a pending native exception, so failures
  /// surface only through ap_error.
  /// </summary>
  public PrivateSpectrum(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_PrivateSpectrum__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public PrivateSpectrum(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_PrivateSpectrum__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// a_memory_size is passed alongside the string as a separate count.
  /// </summary>
  public PrivateSpectrum(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_PrivateSpectrum__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public PrivateSpectrum(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_PrivateSpectrum__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Builds from a c_any_info, with an optional debug-error record in this overload.
  /// </summary>
  public PrivateSpectrum(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_PrivateSpectrum__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public PrivateSpectrum(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_PrivateSpectrum__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native side returns a BSTR, which is copied into a managed string and then freed, so each
  /// call returns an independent copy.
  /// </summary>
  public string get_Name() {
    IntPtr intPtrRet = CxFModulePINVOKE.PrivateSpectrum_get_Name(swigCPtr);
    string strRet = Marshal.PtrToStringBSTR(intPtrRet);
    Marshal.FreeBSTR(intPtrRet);
    return strRet;
  }

  /// <summary>
  /// The native integer result is cast to elmx_error, and any pending native exception is thrown
  /// before that code is returned.
  /// </summary>
  public elmx_error set_Name(string a_value) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateSpectrum_set_Name(swigCPtr, a_value);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports whether the optional Name field is present; unset_Name below clears it.
  /// </summary>
  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.PrivateSpectrum_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.PrivateSpectrum_unset_Name(swigCPtr);
  }

  /// <summary>
  /// Uses the same BSTR copy-and-free path as get_Name.
  /// </summary>
  public string get_KeyID() {
    IntPtr intPtrRet = CxFModulePINVOKE.PrivateSpectrum_get_KeyID(swigCPtr);
    string strRet = Marshal.PtrToStringBSTR(intPtrRet);
    Marshal.FreeBSTR(intPtrRet);
    return strRet;
  }

  public elmx_error set_KeyID(string a_value) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateSpectrum_set_KeyID(swigCPtr, a_value);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned c_datetime does not own its pointer, so disposing it frees nothing and it refers
  /// into this object's native data.
  /// </summary>
  public c_datetime get_MeasureDate() {
    c_datetime val = new c_datetime(CxFModulePINVOKE.PrivateSpectrum_get_MeasureDate__SWIG_0(swigCPtr), false);
    return val;
  }

  public elmx_error set_MeasureDate(c_datetime a_value) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateSpectrum_set_MeasureDate(swigCPtr, c_datetime.getCPtr(a_value));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_MeasureDate() {
    bool ret = CxFModulePINVOKE.PrivateSpectrum_isset_MeasureDate(swigCPtr);
    return ret;
  }

  public void unset_MeasureDate() {
    CxFModulePINVOKE.PrivateSpectrum_unset_MeasureDate(swigCPtr);
  }

  /// <summary>
  /// The value is an unsigned 16-bit number, so the range is 0 to 65535.
  /// </summary>
  public ushort get_StartWL() {
    ushort ret = CxFModulePINVOKE.PrivateSpectrum_get_StartWL(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Unlike the string setters, this setter does not check for a pending native exception.
  /// </summary>
  public elmx_error set_StartWL(ushort a_value) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateSpectrum_set_StartWL(swigCPtr, a_value);
    return ret;
  }

  public bool isset_StartWL() {
    bool ret = CxFModulePINVOKE.PrivateSpectrum_isset_StartWL(swigCPtr);
    return ret;
  }

  public void unset_StartWL() {
    CxFModulePINVOKE.PrivateSpectrum_unset_StartWL(swigCPtr);
  }

  /// <summary>
  /// Uses the same BSTR copy-and-free path as get_Name.
  /// </summary>
  public string get_ColorSpecification() {
    IntPtr intPtrRet = CxFModulePINVOKE.PrivateSpectrum_get_ColorSpecification(swigCPtr);
    string strRet = Marshal.PtrToStringBSTR(intPtrRet);
    Marshal.FreeBSTR(intPtrRet);
    return strRet;
  }

  public elmx_error set_ColorSpecification(string a_value) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateSpectrum_set_ColorSpecification(swigCPtr, a_value);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like get_MeasureDate, this returns a non-owning c_binary over this object's native data.
  /// </summary>
  public c_binary get_PrivateSpectrum() {
    c_binary val = new c_binary(CxFModulePINVOKE.PrivateSpectrum_get_PrivateSpectrum(swigCPtr), false);
    return val;
  }

  public elmx_error set_PrivateSpectrum(c_binary a_value) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateSpectrum_set_PrivateSpectrum(swigCPtr, c_binary.getCPtr(a_value));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes through the native occurrence check for this object.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.PrivateSpectrum_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static and non-owning, so the result is shared across instances and must not be expected to
  /// free anything; a zero pointer gives null.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.PrivateSpectrum_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Failures come back as an elmx_error code; of the marshal overloads, only the ostream one also
  /// rethrows a pending native exception.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateSpectrum_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateSpectrum_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateSpectrum_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads into this existing object rather than creating a new one; failures are returned as an
  /// elmx_error code.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateSpectrum_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateSpectrum_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateSpectrum_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateSpectrum_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// Only the c_any_info unmarshal overloads rethrow a pending native exception.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateSpectrum_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateSpectrum_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the native reset for this object.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.PrivateSpectrum_reset(swigCPtr);
  }

}

}

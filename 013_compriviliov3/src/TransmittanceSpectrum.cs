/*
 * Wraps a native transmittance-spectrum record behind a managed class: every member forwards the
 * native pointer in swigCPtr to a CxFModulePINVOKE entry point and converts the result. A record
 * can be created empty, copied, or loaded from an XML reader, a file, an in-memory buffer or a
 * c_any_info. Once created, its optional Name, MeasureDate and StartWL fields, its
 * ColorSpecification string and its indexed list of doubles can be read and edited, then written
 * out with marshal or refilled with unmarshal. Some calls check SWIGPendingException afterwards
 * and rethrow any exception the native side queued. Every constructor here owns its native object,
 * and Dispose or the finalizer frees it.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v3 {

public class TransmittanceSpectrum : IDisposable {
  /// <summary>
  /// Native object address; HandleRef keeps this wrapper reachable for the duration of each native
  /// call so the finalizer cannot free the object mid-call. Set to zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; wrappers built with false only borrow it.
  /// </summary>
  protected bool swigCMemOwn;

  internal TransmittanceSpectrum(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets callers pass a null wrapper: it becomes a zero handle rather than a
  /// NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(TransmittanceSpectrum obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, since Dispose suppresses finalization.
  /// </summary>
  ~TransmittanceSpectrum() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock and the zero-handle check make repeated or concurrent Dispose calls no-ops after
    // the first.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Ownership is cleared before the native delete, so a later call cannot delete the same
          // object twice.
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_TransmittanceSpectrum(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates an empty native record that this wrapper owns.
  /// </summary>
  public TransmittanceSpectrum() : this(CxFModulePINVOKE.new_TransmittanceSpectrum__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies the native contents of ar_rhs into a new owned object; a null ar_rhs is passed as a
  /// zero handle.
  /// </summary>
  public TransmittanceSpectrum(TransmittanceSpectrum ar_rhs) : this(CxFModulePINVOKE.new_TransmittanceSpectrum__SWIG_1(TransmittanceSpectrum.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Like the copy constructor, this wrapper takes ownership of what it returns.
  /// </summary>
  public virtual TransmittanceSpectrum clone() {
    IntPtr cPtr = CxFModulePINVOKE.TransmittanceSpectrum_clone(swigCPtr);
    // Built with cMemoryOwn true, so disposing the returned wrapper deletes the native
    // copy. A zero pointer from the native side yields null.
    TransmittanceSpectrum ret = (cPtr == IntPtr.Zero) ? null : new TransmittanceSpectrum(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Exchanges contents with ar_rhs at the native level; neither wrapper's pointer or ownership
  /// flag changes.
  /// </summary>
  public void swap(TransmittanceSpectrum ar_rhs) {
    CxFModulePINVOKE.TransmittanceSpectrum_swap(swigCPtr, TransmittanceSpectrum.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the record from the current position of an XML reader; outcome codes go through
  /// ap_error.
  /// </summary>
  public TransmittanceSpectrum(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_TransmittanceSpectrum__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Loads from a file and also fills ap_debug_error with diagnostic detail; the overload below
  /// skips that detail.
  /// </summary>
  public TransmittanceSpectrum(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_TransmittanceSpectrum__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public TransmittanceSpectrum(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_TransmittanceSpectrum__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Parses a_memory_size units of ap_memory as the XML source instead of a file.
  /// </summary>
  public TransmittanceSpectrum(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_TransmittanceSpectrum__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public TransmittanceSpectrum(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_TransmittanceSpectrum__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Builds from a c_any_info source; a queued native exception is rethrown after construction.
  /// </summary>
  public TransmittanceSpectrum(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_TransmittanceSpectrum__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public TransmittanceSpectrum(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_TransmittanceSpectrum__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native side returns a BSTR; it is copied into a managed string and then freed, so each
  /// call allocates and releases one BSTR and the caller holds no native memory.
  /// </summary>
  public string get_Name() {
    IntPtr cPtr = CxFModulePINVOKE.TransmittanceSpectrum_get_Name(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  /// <summary>
  /// The native status code is cast to elmx_error and returned; it is not thrown.
  /// </summary>
  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TransmittanceSpectrum_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name is optional: isset reports whether it holds a value, and unset clears it.
  /// </summary>
  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.TransmittanceSpectrum_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.TransmittanceSpectrum_unset_Name(swigCPtr);
  }

  /// <summary>
  /// The returned c_datetime is built with ownership false, so disposing it does not free the
  /// native value it points to.
  /// </summary>
  public c_datetime get_MeasureDate() {
    c_datetime ret = new c_datetime(CxFModulePINVOKE.TransmittanceSpectrum_get_MeasureDate__SWIG_0(swigCPtr), false);
    return ret;
  }

  public elmx_error set_MeasureDate(c_datetime a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TransmittanceSpectrum_set_MeasureDate(swigCPtr, c_datetime.getCPtr(a));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_MeasureDate() {
    bool ret = CxFModulePINVOKE.TransmittanceSpectrum_isset_MeasureDate(swigCPtr);
    return ret;
  }

  public void unset_MeasureDate() {
    CxFModulePINVOKE.TransmittanceSpectrum_unset_MeasureDate(swigCPtr);
  }

  /// <summary>
  /// StartWL is a 16-bit unsigned value, so only 0 to 65535 can be stored.
  /// </summary>
  public ushort get_StartWL() {
    ushort ret = CxFModulePINVOKE.TransmittanceSpectrum_get_StartWL(swigCPtr);
    return ret;
  }

  public elmx_error set_StartWL(ushort a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TransmittanceSpectrum_set_StartWL(swigCPtr, a);
    return ret;
  }

  public bool isset_StartWL() {
    bool ret = CxFModulePINVOKE.TransmittanceSpectrum_isset_StartWL(swigCPtr);
    return ret;
  }

  public void unset_StartWL() {
    CxFModulePINVOKE.TransmittanceSpectrum_unset_StartWL(swigCPtr);
  }

  /// <summary>
  /// Uses the same copy-then-free BSTR handling as get_Name.
  /// </summary>
  public string get_ColorSpecification() {
    IntPtr cPtr = CxFModulePINVOKE.TransmittanceSpectrum_get_ColorSpecification(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_ColorSpecification(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TransmittanceSpectrum_set_ColorSpecification(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads one element of the native list of doubles by zero-based index;
  /// size_TransmittanceSpectrum gives the count.
  /// </summary>
  public double get_TransmittanceSpectrum(uint a_index) {
    double ret = CxFModulePINVOKE.TransmittanceSpectrum_get_TransmittanceSpectrum(swigCPtr, a_index);
    return ret;
  }

  /// <summary>
  /// Overwrites an existing element; append, insert, delete and clear below change the list length
  /// instead.
  /// </summary>
  public elmx_error set_TransmittanceSpectrum(uint a_index, double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TransmittanceSpectrum_set_TransmittanceSpectrum(swigCPtr, a_index, a);
    return ret;
  }

  /// <summary>
  /// Adds a value at the end, so after three appends on an empty list size_TransmittanceSpectrum
  /// returns 3.
  /// </summary>
  public elmx_error append_TransmittanceSpectrum(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TransmittanceSpectrum_append_TransmittanceSpectrum(swigCPtr, a);
    return ret;
  }

  public elmx_error insert_TransmittanceSpectrum(uint a_index, double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TransmittanceSpectrum_insert_TransmittanceSpectrum(swigCPtr, a_index, a);
    return ret;
  }

  public void delete_TransmittanceSpectrum(uint a_index) {
    CxFModulePINVOKE.TransmittanceSpectrum_delete_TransmittanceSpectrum(swigCPtr, a_index);
  }

  public void clear_TransmittanceSpectrum() {
    CxFModulePINVOKE.TransmittanceSpectrum_clear_TransmittanceSpectrum(swigCPtr);
  }

  public uint size_TransmittanceSpectrum() {
    uint ret = CxFModulePINVOKE.TransmittanceSpectrum_size_TransmittanceSpectrum(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Asks the native object whether its element occurrence counts are acceptable; the result is
  /// passed through unchanged.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.TransmittanceSpectrum_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static lookup of a namespace map; the wrapper does not own it and is null when the native
  /// pointer is zero.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.TransmittanceSpectrum_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Writes the record to the named file; the returned elmx_error reports the outcome.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TransmittanceSpectrum_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TransmittanceSpectrum_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Writes to a native output stream and rethrows any queued native exception before returning the
  /// status.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TransmittanceSpectrum_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Refills this existing object from a file instead of constructing a new one.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TransmittanceSpectrum_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TransmittanceSpectrum_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Parses a_memory_size units of the in-memory text ap_memory into this object.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TransmittanceSpectrum_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TransmittanceSpectrum_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// Refills from a c_any_info source; a queued native exception is thrown rather than returned.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TransmittanceSpectrum_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TransmittanceSpectrum_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Clears the native object's contents in place; the wrapper, its pointer and its ownership stay
  /// the same.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.TransmittanceSpectrum_reset(swigCPtr);
  }

}

}

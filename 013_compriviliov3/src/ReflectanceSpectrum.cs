/*
 * Wraps a native reflectance-spectrum object that sits behind a pointer, and forwards its calls
 * through the CxFModulePINVOKE P/Invoke layer. Each instance keeps a HandleRef to the native
 * object and a flag that says whether the wrapper owns it. Dispose, or the finalizer, deletes the
 * native object only when it is owned, then zeroes the handle. Constructors build the object
 * empty, as a copy, or from an XML reader, a file, a memory string or a c_any_info, and the later
 * get/set, list and marshal/unmarshal calls all act on that same pointer. Some calls check
 * SWIGPendingException after the native call and rethrow whatever the native side queued.
 */
namespace com.privilio.v3 {
    using System;
    using System.Runtime.InteropServices;
    
public class ReflectanceSpectrum : IDisposable {
  /// <summary>
  /// The HandleRef keeps this wrapper reachable while a P/Invoke call is using the pointer.
  /// IntPtr.Zero marks a disposed or null object.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose must delete the native object. When false, Dispose only drops the handle
  /// and leaves the memory alone.
  /// </summary>
  protected bool swigCMemOwn;
  
  /// <summary>
  /// Shared by the public constructors and by clone. The caller decides whether this wrapper takes
  /// ownership of cPtr.
  /// </summary>
  internal ReflectanceSpectrum(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Turns a wrapper into the handle passed to native calls. A null wrapper becomes a zero pointer
  /// instead of throwing, so native code receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(ReflectanceSpectrum obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Calls Dispose so an owned native object left undisposed is still deleted, but only when the GC
  /// finalizes this wrapper.
  /// </summary>
  ~ReflectanceSpectrum() {
    Dispose();
  }

  /// <summary>
  /// The lock stops two threads from deleting the object twice. Clearing swigCMemOwn before the
  /// delete and zeroing the handle afterwards turn a second call into a no-op.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ReflectanceSpectrum(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so the finalizer never calls Dispose again.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a default native object that this wrapper owns.
  /// </summary>
  public ReflectanceSpectrum() : this(CxFModulePINVOKE.new_ReflectanceSpectrum__SWIG_0(), true) {
  }

  /// <summary>
  /// Native copy of ar_rhs. A null ar_rhs reaches native code as a zero pointer, and any error the
  /// native side queued is rethrown here as a managed exception.
  /// </summary>
  public ReflectanceSpectrum(ReflectanceSpectrum ar_rhs) : this(CxFModulePINVOKE.new_ReflectanceSpectrum__SWIG_1(ReflectanceSpectrum.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ReflectanceSpectrum clone() {
    IntPtr cPtr = CxFModulePINVOKE.ReflectanceSpectrum_clone(swigCPtr);
    // The wrapper is built with ownership true, so disposing the clone deletes the native
    // copy. A zero pointer gives null.
    ReflectanceSpectrum ret = (cPtr == IntPtr.Zero) ? null : new ReflectanceSpectrum(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Exchanges the native contents with ar_rhs. Neither wrapper changes its handle or its ownership
  /// flag.
  /// </summary>
  public void swap(ReflectanceSpectrum ar_rhs) {
    CxFModulePINVOKE.ReflectanceSpectrum_swap(swigCPtr, ReflectanceSpectrum.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the object from an XML reader. The status goes to the native error object that ap_error
  /// points to, and a queued native exception is rethrown.
  /// </summary>
  public ReflectanceSpectrum(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ReflectanceSpectrum__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// File-name constructor. Unlike the reader and c_any_info forms, it does not check for a pending
  /// exception, so the outcome can only be read through ap_error.
  /// </summary>
  public ReflectanceSpectrum(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ReflectanceSpectrum__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ReflectanceSpectrum(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ReflectanceSpectrum__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// ap_memory is marshaled as a string, and a_memory_size is passed to native code as given,
  /// without any check against the string's length here.
  /// </summary>
  public ReflectanceSpectrum(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ReflectanceSpectrum__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ReflectanceSpectrum(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ReflectanceSpectrum__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Builds the object from a c_any_info, with or without an s_debug_error, and rethrows any queued
  /// native exception.
  /// </summary>
  public ReflectanceSpectrum(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ReflectanceSpectrum__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ReflectanceSpectrum(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ReflectanceSpectrum__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native getter returns a BSTR. It is copied into a managed string and then freed here, so
  /// the native side does not keep it.
  /// </summary>
  public string get_Name() {
    IntPtr cPtr = CxFModulePINVOKE.ReflectanceSpectrum_get_Name(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  /// <summary>
  /// The native status is cast to the elmx_error enum, and a queued native exception is thrown
  /// before the status is returned.
  /// </summary>
  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ReflectanceSpectrum_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// isset reports whether the optional Name is present, and unset removes it. The same pattern is
  /// used for MeasureDate and StartWL.
  /// </summary>
  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ReflectanceSpectrum_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ReflectanceSpectrum_unset_Name(swigCPtr);
  }

  /// <summary>
  /// The returned c_datetime is wrapped without ownership, so disposing it never deletes the native
  /// date. Its storage stays under native control.
  /// </summary>
  public c_datetime get_MeasureDate() {
    c_datetime ret = new c_datetime(CxFModulePINVOKE.ReflectanceSpectrum_get_MeasureDate__SWIG_0(swigCPtr), false);
    return ret;
  }

  public elmx_error set_MeasureDate(c_datetime a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ReflectanceSpectrum_set_MeasureDate(swigCPtr, c_datetime.getCPtr(a));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_MeasureDate() {
    bool ret = CxFModulePINVOKE.ReflectanceSpectrum_isset_MeasureDate(swigCPtr);
    return ret;
  }

  public void unset_MeasureDate() {
    CxFModulePINVOKE.ReflectanceSpectrum_unset_MeasureDate(swigCPtr);
  }

  /// <summary>
  /// The value travels as a ushort, so StartWL is limited to 0–65535.
  /// </summary>
  public ushort get_StartWL() {
    ushort ret = CxFModulePINVOKE.ReflectanceSpectrum_get_StartWL(swigCPtr);
    return ret;
  }

  public elmx_error set_StartWL(ushort a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ReflectanceSpectrum_set_StartWL(swigCPtr, a);
    return ret;
  }

  public bool isset_StartWL() {
    bool ret = CxFModulePINVOKE.ReflectanceSpectrum_isset_StartWL(swigCPtr);
    return ret;
  }

  public void unset_StartWL() {
    CxFModulePINVOKE.ReflectanceSpectrum_unset_StartWL(swigCPtr);
  }

  /// <summary>
  /// Copies and frees the returned BSTR, the same way as get_Name.
  /// </summary>
  public string get_ColorSpecification() {
    IntPtr cPtr = CxFModulePINVOKE.ReflectanceSpectrum_get_ColorSpecification(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_ColorSpecification(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ReflectanceSpectrum_set_ColorSpecification(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Indexed read from the native list of doubles. The index is unsigned, so no negative index can
  /// be passed, and range handling happens on the native side.
  /// </summary>
  public double get_ReflectanceSpectrum(uint a_index) {
    double ret = CxFModulePINVOKE.ReflectanceSpectrum_get_ReflectanceSpectrum(swigCPtr, a_index);
    return ret;
  }

  public elmx_error set_ReflectanceSpectrum(uint a_index, double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ReflectanceSpectrum_set_ReflectanceSpectrum(swigCPtr, a_index, a);
    return ret;
  }

  /// <summary>
  /// append adds a value at the end, and insert places one at a_index. Both return a native status
  /// instead of throwing.
  /// </summary>
  public elmx_error append_ReflectanceSpectrum(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ReflectanceSpectrum_append_ReflectanceSpectrum(swigCPtr, a);
    return ret;
  }

  public elmx_error insert_ReflectanceSpectrum(uint a_index, double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ReflectanceSpectrum_insert_ReflectanceSpectrum(swigCPtr, a_index, a);
    return ret;
  }

  /// <summary>
  /// delete and clear return nothing, so any failure is not visible here. Use
  /// size_ReflectanceSpectrum to check the resulting count.
  /// </summary>
  public void delete_ReflectanceSpectrum(uint a_index) {
    CxFModulePINVOKE.ReflectanceSpectrum_delete_ReflectanceSpectrum(swigCPtr, a_index);
  }

  public void clear_ReflectanceSpectrum() {
    CxFModulePINVOKE.ReflectanceSpectrum_clear_ReflectanceSpectrum(swigCPtr);
  }

  public uint size_ReflectanceSpectrum() {
    uint ret = CxFModulePINVOKE.ReflectanceSpectrum_size_ReflectanceSpectrum(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ReflectanceSpectrum_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static accessor. The returned map is wrapped without ownership, so disposing it leaves the
  /// native map alone, and a zero pointer gives null.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.ReflectanceSpectrum_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Each marshal overload calls a different native variant chosen by its arguments. Of these, only
  /// the ostream overload checks for a pending exception.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ReflectanceSpectrum_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ReflectanceSpectrum_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ReflectanceSpectrum_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These overloads take the same inputs as the parsing constructors, but they fill this existing
  /// object instead of creating a new one.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ReflectanceSpectrum_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ReflectanceSpectrum_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ReflectanceSpectrum_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ReflectanceSpectrum_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// The c_any_info overloads are the only unmarshal forms that rethrow queued native exceptions.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ReflectanceSpectrum_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ReflectanceSpectrum_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the reset call to the native object. The handle and the ownership flag stay the same.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.ReflectanceSpectrum_reset(swigCPtr);
  }

}

}

/*
 * Wraps a native object so managed code can create, copy, read, write and serialise it, with every
 * operation forwarded through CxFModulePINVOKE on the pointer held in swigCPtr. Constructors
 * either allocate a fresh native object or build one from a reader, file name, memory buffer or
 * c_any_info, and each takes ownership of the result. Field accessors come in get/set pairs, with
 * isset/unset for optional fields, and setters, marshal and unmarshal report outcomes as an
 * elmx_error value. Dispose or the finalizer deletes the native object only when this wrapper owns
 * it, after which the handle is zero.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v3 {
public class PrivateColorValues : IDisposable {
  /// <summary>
  /// Native pointer kept in a HandleRef tied to this wrapper, so the wrapper stays reachable for
  /// the length of each native call; it becomes IntPtr.Zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; every public constructor and clone set
  /// it true.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Wraps an existing pointer without calling native code; clone uses it with ownership true.
  /// </summary>
  internal PrivateColorValues(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so passing null into any native call hands it a null
  /// pointer rather than throwing here.
  /// </summary>
  internal static HandleRef getCPtr(PrivateColorValues obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, since Dispose suppresses finalization.
  /// </summary>
  ~PrivateColorValues() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared before the native delete, so a second Dispose or a later
  /// finalizer cannot delete the same object twice; the handle is zeroed even for non-owning
  /// wrappers.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_PrivateColorValues(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public PrivateColorValues() : this(CxFModulePINVOKE.new_PrivateColorValues__SWIG_0(), true) {
  }

  /// <summary>
  /// Copy construction happens natively; an error raised there is held as a pending exception and
  /// rethrown here after the wrapper is built.
  /// </summary>
  public PrivateColorValues(PrivateColorValues ar_rhs) : this(CxFModulePINVOKE.new_PrivateColorValues__SWIG_1(PrivateColorValues.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero pointer from native code yields null instead of a wrapper; otherwise the copy is owned
  /// and freed by its own Dispose.
  /// </summary>
  public virtual PrivateColorValues clone() {
    IntPtr cPtr = CxFModulePINVOKE.PrivateColorValues_clone(swigCPtr);
    PrivateColorValues ret = (cPtr == IntPtr.Zero) ? null : new PrivateColorValues(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Exchanges contents natively; each wrapper keeps its own handle and ownership flag.
  /// </summary>
  public void swap(PrivateColorValues ar_rhs) {
    CxFModulePINVOKE.PrivateColorValues_swap(swigCPtr, PrivateColorValues.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds from an XML reader, with errors written through ap_error as well as any pending
  /// exception rethrown below.
  /// </summary>
  public PrivateColorValues(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_PrivateColorValues__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the reader and c_any_info constructors, the file-name and memory constructors do not
  /// check for a pending exception after the native call.
  /// </summary>
  public PrivateColorValues(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_PrivateColorValues__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public PrivateColorValues(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_PrivateColorValues__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// The buffer arrives as a string together with an explicit size, and both are passed through
  /// unchanged.
  /// </summary>
  public PrivateColorValues(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_PrivateColorValues__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public PrivateColorValues(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_PrivateColorValues__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public PrivateColorValues(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_PrivateColorValues__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public PrivateColorValues(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_PrivateColorValues__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native getter returns a BSTR, which is copied into a managed string and then freed, so the
  /// caller receives an independent string; the other string getters follow the same steps.
  /// </summary>
  public string get_Name() {
    IntPtr ptr = CxFModulePINVOKE.PrivateColorValues_get_Name(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  /// <summary>
  /// The native status code is cast to elmx_error; a pending exception takes precedence over that
  /// status.
  /// </summary>
  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateColorValues_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name is optional, so isset and unset let callers test for it and clear it.
  /// </summary>
  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.PrivateColorValues_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.PrivateColorValues_unset_Name(swigCPtr);
  }

  /// <summary>
  /// KeyID has get and set but no isset or unset here.
  /// </summary>
  public string get_KeyID() {
    IntPtr ptr = CxFModulePINVOKE.PrivateColorValues_get_KeyID(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_KeyID(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateColorValues_set_KeyID(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned c_datetime is built with ownership false, so disposing it does not delete the
  /// native date it points to.
  /// </summary>
  public c_datetime get_MeasureDate() {
    c_datetime ret = new c_datetime(CxFModulePINVOKE.PrivateColorValues_get_MeasureDate__SWIG_0(swigCPtr), false);
    return ret;
  }

  public elmx_error set_MeasureDate(c_datetime a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateColorValues_set_MeasureDate(swigCPtr, c_datetime.getCPtr(a));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_MeasureDate() {
    bool ret = CxFModulePINVOKE.PrivateColorValues_isset_MeasureDate(swigCPtr);
    return ret;
  }

  public void unset_MeasureDate() {
    CxFModulePINVOKE.PrivateColorValues_unset_MeasureDate(swigCPtr);
  }

  public string get_ColorSpecification() {
    IntPtr ptr = CxFModulePINVOKE.PrivateColorValues_get_ColorSpecification(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_ColorSpecification(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateColorValues_set_ColorSpecification(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like get_MeasureDate, this returns a non-owning c_binary wrapper.
  /// </summary>
  public c_binary get_PrivateColorValues() {
    c_binary ret = new c_binary(CxFModulePINVOKE.PrivateColorValues_get_PrivateColorValues(swigCPtr), false);
    return ret;
  }

  public elmx_error set_PrivateColorValues(c_binary a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateColorValues_set_PrivateColorValues(swigCPtr, c_binary.getCPtr(a));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The check is done entirely in native code and its result returned as is.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.PrivateColorValues_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static accessor returning a non-owning wrapper, or null when native code returns a zero
  /// pointer.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.PrivateColorValues_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The file-name marshal overloads report only through the returned status, while the stream
  /// overload also rethrows a pending exception.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateColorValues_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateColorValues_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateColorValues_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads into this existing object; as with marshal, the file and memory overloads report only
  /// via the status value.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateColorValues_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateColorValues_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Memory input takes a string plus its size, matching the memory constructors.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateColorValues_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateColorValues_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// The c_any_info overloads, like their constructors, also rethrow a pending exception.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateColorValues_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PrivateColorValues_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Resets the native object in place; the handle and ownership are unchanged.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.PrivateColorValues_reset(swigCPtr);
  }

}

}

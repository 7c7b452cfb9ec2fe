/*
 * Gives managed code a native record with three string values, Name, HTML and ColorSpecification,
 * passing every access to CxFModulePINVOKE with the native handle held in swigCPtr. Every public
 * constructor marks the new native object as owned, so Dispose, called directly or by the
 * finalizer, deletes it once and zeroes the handle. Strings come back as BSTRs that each getter
 * copies and frees. Setters, serialisers and loaders return an elmx_error status, and some
 * overloads rethrow an exception left pending by the native layer.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v3 {

using global::System;
using global::System.Runtime.InteropServices;

public class ColorHTML : IDisposable {
  /// <summary>
  /// Wrapper-bound native pointer; Dispose zeroes it, and any member called after that passes a
  /// zero handle to its native call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag read by Dispose; only owned pointers are deleted.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Called by clone and by each public constructor, all of which pass true.
  /// </summary>
  internal ColorHTML(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, which is how a null argument reaches the native side.
  /// </summary>
  internal static HandleRef getCPtr(ColorHTML obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, since Dispose suppresses finalization.
  /// </summary>
  ~ColorHTML() {
    Dispose();
  }

  /// <summary>
  /// Clearing swigCMemOwn before delete_ColorHTML and zeroing the handle afterwards make repeat
  /// calls skip the delete; the lock keeps the finalizer and an explicit call from overlapping.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ColorHTML(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ColorHTML() : this(CxFModulePINVOKE.new_ColorHTML__SWIG_0(), true) {
  }

  /// <summary>
  /// If the pending-exception check throws, the wrapper has already taken ownership of the new
  /// native object and is left for the finalizer to delete.
  /// </summary>
  public ColorHTML(ColorHTML ar_rhs) : this(CxFModulePINVOKE.new_ColorHTML__SWIG_1(ColorHTML.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Ownership of the clone passes to the caller; a zero native result gives null.
  /// </summary>
  public virtual ColorHTML clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorHTML_clone(swigCPtr);
    ColorHTML ret = (cPtr == IntPtr.Zero) ? null : new ColorHTML(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Passes both handles to the native swap, then rethrows any pending native exception.
  /// </summary>
  public void swap(ColorHTML ar_rhs) {
    CxFModulePINVOKE.ColorHTML_swap(swigCPtr, ColorHTML.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorHTML(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorHTML__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// ap_error is handed to the native call, since a constructor has no return value for a status;
  /// no pending-exception check follows.
  /// </summary>
  public ColorHTML(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorHTML__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorHTML(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorHTML__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public ColorHTML(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorHTML__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorHTML(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorHTML__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public ColorHTML(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorHTML__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorHTML(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorHTML__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Converts the returned BSTR to a managed string and frees the native copy straight away.
  /// </summary>
  public string get_Name() {
    IntPtr ret = CxFModulePINVOKE.ColorHTML_get_Name(swigCPtr);
    string s = Marshal.PtrToStringBSTR(ret);
    Marshal.FreeBSTR(ret);
    return s;
  }

  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorHTML_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorHTML_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ColorHTML_unset_Name(swigCPtr);
  }

  /// <summary>
  /// Same BSTR copy-and-free pattern as get_Name.
  /// </summary>
  public string get_HTML() {
    IntPtr ret = CxFModulePINVOKE.ColorHTML_get_HTML(swigCPtr);
    string s = Marshal.PtrToStringBSTR(ret);
    Marshal.FreeBSTR(ret);
    return s;
  }

  /// <summary>
  /// The native setter's status comes back as elmx_error, but a pending native exception takes
  /// precedence and is thrown instead.
  /// </summary>
  public elmx_error set_HTML(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorHTML_set_HTML(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_ColorSpecification() {
    IntPtr ret = CxFModulePINVOKE.ColorHTML_get_ColorSpecification(swigCPtr);
    string s = Marshal.PtrToStringBSTR(ret);
    Marshal.FreeBSTR(ret);
    return s;
  }

  public elmx_error set_ColorSpecification(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorHTML_set_ColorSpecification(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorHTML_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The wrapper is created unowned, so its Dispose leaves the native map alone; the result is null
  /// when the native call returns zero.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.ColorHTML_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorHTML_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorHTML_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Only this ostream overload of marshal checks for a pending native exception.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorHTML_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorHTML_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorHTML_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorHTML_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorHTML_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// The c_any_info overloads of unmarshal check for a pending native exception; the file and
  /// memory ones return a status alone.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorHTML_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorHTML_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Leaves the managed handle and ownership untouched; only the native reset is called.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.ColorHTML_reset(swigCPtr);
  }

}

}

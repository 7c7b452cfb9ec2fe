/*
 * Exposes a native record holding a name, a colour specification string and three double values X,
 * Y and Z to managed code, passing each read, write, load and save to CxFModulePINVOKE with the
 * stored native handle. Each public constructor gets a native pointer from a native factory call
 * (empty, copy, XML reader, file name, in-memory text or c_any_info) and hands it to the internal
 * constructor, which records the pointer and whether this wrapper owns it. Dispose, called
 * directly or from the finalizer, deletes the native object only when owned and then zeroes the
 * handle. Setters and loaders report status as an elmx_error value, and some calls also rethrow an
 * exception left pending by the native layer.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v3 {

using global::System;
using global::System.Runtime.InteropServices;

public class ColorEmissiveCIEXYZ : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper from being collected
  /// while a native call using the pointer is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object; it is cleared before the delete so a second
  /// Dispose cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer; cMemoryOwn decides whether Dispose will delete it, so false
  /// means the object is owned elsewhere.
  /// </summary>
  internal ColorEmissiveCIEXYZ(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Turns a null wrapper into a zero handle, so native calls can accept a null argument without a
  /// NullReferenceException here.
  /// </summary>
  internal static HandleRef getCPtr(ColorEmissiveCIEXYZ obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only for wrappers never disposed explicitly, because Dispose calls GC.SuppressFinalize.
  /// </summary>
  ~ColorEmissiveCIEXYZ() {
    Dispose();
  }

  /// <summary>
  /// The lock serialises an explicit call with the finalizer; once the handle is zeroed, a later
  /// call only repeats SuppressFinalize. An unowned pointer is dropped without deletion.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ColorEmissiveCIEXYZ(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ColorEmissiveCIEXYZ() : this(CxFModulePINVOKE.new_ColorEmissiveCIEXYZ__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds a new owned native object from ar_rhs's handle (zero if ar_rhs is null), then rethrows
  /// any exception the native layer left pending.
  /// </summary>
  public ColorEmissiveCIEXYZ(ColorEmissiveCIEXYZ ar_rhs) : this(CxFModulePINVOKE.new_ColorEmissiveCIEXYZ__SWIG_1(ColorEmissiveCIEXYZ.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero pointer from the native clone gives null; otherwise the caller owns the new wrapper and
  /// should dispose it.
  /// </summary>
  public virtual ColorEmissiveCIEXYZ clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorEmissiveCIEXYZ_clone(swigCPtr);
    ColorEmissiveCIEXYZ ret = (cPtr == IntPtr.Zero) ? null : new ColorEmissiveCIEXYZ(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Both handles go to the native swap, a null ar_rhs arriving as a zero handle; a pending native
  /// exception is rethrown afterwards.
  /// </summary>
  public void swap(ColorEmissiveCIEXYZ ar_rhs) {
    CxFModulePINVOKE.ColorEmissiveCIEXYZ_swap(swigCPtr, ColorEmissiveCIEXYZ.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A constructor cannot return an elmx_error, so ap_error's handle is passed to the native call
  /// instead.
  /// </summary>
  public ColorEmissiveCIEXYZ(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorEmissiveCIEXYZ__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the reader and c_any_info forms, the file and memory constructors run no
  /// pending-exception check.
  /// </summary>
  public ColorEmissiveCIEXYZ(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorEmissiveCIEXYZ__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorEmissiveCIEXYZ(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorEmissiveCIEXYZ__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public ColorEmissiveCIEXYZ(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorEmissiveCIEXYZ__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorEmissiveCIEXYZ(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorEmissiveCIEXYZ__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public ColorEmissiveCIEXYZ(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorEmissiveCIEXYZ__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorEmissiveCIEXYZ(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorEmissiveCIEXYZ__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native call returns a BSTR, which is copied into a managed string and then freed, so the
  /// caller holds no native memory.
  /// </summary>
  public string get_Name() {
    IntPtr ret = CxFModulePINVOKE.ColorEmissiveCIEXYZ_get_Name(swigCPtr);
    string s = Marshal.PtrToStringBSTR(ret);
    Marshal.FreeBSTR(ret);
    return s;
  }

  /// <summary>
  /// The native result is cast to elmx_error, but a pending native exception is rethrown before
  /// that status is returned.
  /// </summary>
  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorEmissiveCIEXYZ_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorEmissiveCIEXYZ_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ColorEmissiveCIEXYZ_unset_Name(swigCPtr);
  }

  public string get_ColorSpecification() {
    IntPtr ret = CxFModulePINVOKE.ColorEmissiveCIEXYZ_get_ColorSpecification(swigCPtr);
    string s = Marshal.PtrToStringBSTR(ret);
    Marshal.FreeBSTR(ret);
    return s;
  }

  public elmx_error set_ColorSpecification(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorEmissiveCIEXYZ_set_ColorSpecification(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double get_X() {
    double ret = CxFModulePINVOKE.ColorEmissiveCIEXYZ_get_X(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the native status directly; the numeric setters run no pending-exception check.
  /// </summary>
  public elmx_error set_X(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorEmissiveCIEXYZ_set_X(swigCPtr, a);
    return ret;
  }

  public double get_Y() {
    double ret = CxFModulePINVOKE.ColorEmissiveCIEXYZ_get_Y(swigCPtr);
    return ret;
  }

  public elmx_error set_Y(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorEmissiveCIEXYZ_set_Y(swigCPtr, a);
    return ret;
  }

  public double get_Z() {
    double ret = CxFModulePINVOKE.ColorEmissiveCIEXYZ_get_Z(swigCPtr);
    return ret;
  }

  public elmx_error set_Z(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorEmissiveCIEXYZ_set_Z(swigCPtr, a);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorEmissiveCIEXYZ_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static; the wrapper is built with ownership false, so disposing it never deletes the native
  /// map, and a zero pointer yields null.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.ColorEmissiveCIEXYZ_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Overloads write to a file name or an ostream, with or without ap_debug_error; only the ostream
  /// form checks for a pending native exception.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorEmissiveCIEXYZ_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorEmissiveCIEXYZ_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorEmissiveCIEXYZ_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overloads read from a file, from ap_memory with a_memory_size, or from c_any_info; only the
  /// c_any_info forms rethrow a pending native exception.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorEmissiveCIEXYZ_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorEmissiveCIEXYZ_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorEmissiveCIEXYZ_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorEmissiveCIEXYZ_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorEmissiveCIEXYZ_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorEmissiveCIEXYZ_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls only the native reset; the managed handle and ownership flag are left as they were.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.ColorEmissiveCIEXYZ_reset(swigCPtr);
  }

}

}

/*
 * Wraps a native color record holding Adobe RGB components, three strings, a maximum range and an
 * alpha value, and forwards each operation through a P/Invoke call on CxFModulePINVOKE. Every
 * wrapper carries a native pointer in swigCPtr; swigCMemOwn decides whether Dispose or the
 * finalizer deletes it, and the public constructors and clone set it. An object can be built
 * empty, as a copy, or read from an XML reader, a file, an in-memory string or a c_any_info, then
 * written with marshal or reloaded with unmarshal. Most operations report status as an elmx_error
 * value, while some calls also rethrow an exception queued by the native side through
 * SWIGPendingException.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;
public class ColorAdobeRGB : IDisposable {
  /// <summary>
  /// Native address wrapped in a HandleRef tied to this wrapper, so the wrapper stays reachable
  /// until each P/Invoke call that uses it returns; Dispose replaces it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; the internal constructor lets code wrap a
  /// borrowed pointer with false so it is never deleted from here.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer without allocating anything; cMemoryOwn is stored as given and
  /// decides who frees the memory.
  /// </summary>
  internal ColorAdobeRGB(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle instead of a NullReferenceException, so swap(null) or a
  /// null argument reaches the native call as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(ColorAdobeRGB obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path: owned native memory is still released when callers never call Dispose.
  /// </summary>
  ~ColorAdobeRGB() {
    Dispose();
  }

  /// <summary>
  /// Safe to call more than once: the ownership flag is cleared before the delete and the handle is
  /// zeroed, so a second call (say an explicit Dispose followed by the finalizer) only reaches
  /// SuppressFinalize; the lock keeps two calls from deleting the same pointer twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Only an owned pointer is deleted; a borrowed one just has its handle dropped below.
          CxFModulePINVOKE.delete_ColorAdobeRGB(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ColorAdobeRGB() : this(CxFModulePINVOKE.new_ColorAdobeRGB__SWIG_0(), true) {
  }

  /// <summary>
  /// The native side copies ar_rhs; a queued native exception is rethrown only after this wrapper
  /// already holds the new pointer.
  /// </summary>
  public ColorAdobeRGB(ColorAdobeRGB ar_rhs) : this(CxFModulePINVOKE.new_ColorAdobeRGB__SWIG_1(ColorAdobeRGB.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero pointer from the native call yields null; otherwise the copy is owned by the returned
  /// wrapper, which the caller must dispose.
  /// </summary>
  public virtual ColorAdobeRGB clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorAdobeRGB_clone(swigCPtr);
    ColorAdobeRGB ret = (cPtr == IntPtr.Zero) ? null : new ColorAdobeRGB(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Only the native contents change; neither wrapper's swigCPtr is touched, so each keeps its own
  /// pointer and ownership.
  /// </summary>
  public void swap(ColorAdobeRGB ar_rhs) {
    CxFModulePINVOKE.ColorAdobeRGB_swap(swigCPtr, ColorAdobeRGB.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read status is reported through ap_error rather than by throwing, so callers inspect it after
  /// construction; only a queued native exception is rethrown.
  /// </summary>
  public ColorAdobeRGB(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorAdobeRGB__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The file and memory constructors differ only in the XML source and whether an s_debug_error is
  /// passed; unlike the reader and c_any_info forms they do not check for a pending exception.
  /// </summary>
  public ColorAdobeRGB(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorAdobeRGB__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorAdobeRGB(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorAdobeRGB__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public ColorAdobeRGB(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorAdobeRGB__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorAdobeRGB(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorAdobeRGB__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public ColorAdobeRGB(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorAdobeRGB__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorAdobeRGB(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorAdobeRGB__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native call returns a BSTR that this method owns: it is copied into a managed string and
  /// released with FreeBSTR, so every call allocates and frees one BSTR.
  /// </summary>
  public string get_ProfileSpecification() {
    IntPtr p = CxFModulePINVOKE.ColorAdobeRGB_get_ProfileSpecification(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(p);
    Marshal.FreeBSTR(p);
    return ret;
  }

  /// <summary>
  /// A rejected value comes back as an elmx_error status instead of an exception; a queued native
  /// exception is still rethrown before the status is returned.
  /// </summary>
  public elmx_error set_ProfileSpecification(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorAdobeRGB_set_ProfileSpecification(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Tells whether the optional value is present as tracked natively; unset_ProfileSpecification is
  /// its counterpart.
  /// </summary>
  public bool isset_ProfileSpecification() {
    bool ret = CxFModulePINVOKE.ColorAdobeRGB_isset_ProfileSpecification(swigCPtr);
    return ret;
  }

  public void unset_ProfileSpecification() {
    CxFModulePINVOKE.ColorAdobeRGB_unset_ProfileSpecification(swigCPtr);
  }

  public string get_Name() {
    IntPtr p = CxFModulePINVOKE.ColorAdobeRGB_get_Name(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(p);
    Marshal.FreeBSTR(p);
    return ret;
  }

  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorAdobeRGB_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorAdobeRGB_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ColorAdobeRGB_unset_Name(swigCPtr);
  }

  public string get_ColorSpecification() {
    IntPtr p = CxFModulePINVOKE.ColorAdobeRGB_get_ColorSpecification(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(p);
    Marshal.FreeBSTR(p);
    return ret;
  }

  public elmx_error set_ColorSpecification(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorAdobeRGB_set_ColorSpecification(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// MaxRange, R, G and B travel as 16-bit shorts; their setters return the native status without
  /// the pending-exception check the string setters make.
  /// </summary>
  public short get_MaxRange() {
    short ret = CxFModulePINVOKE.ColorAdobeRGB_get_MaxRange(swigCPtr);
    return ret;
  }

  public elmx_error set_MaxRange(short a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorAdobeRGB_set_MaxRange(swigCPtr, a);
    return ret;
  }

  public bool isset_MaxRange() {
    bool ret = CxFModulePINVOKE.ColorAdobeRGB_isset_MaxRange(swigCPtr);
    return ret;
  }

  public void unset_MaxRange() {
    CxFModulePINVOKE.ColorAdobeRGB_unset_MaxRange(swigCPtr);
  }

  public short get_R() {
    short ret = CxFModulePINVOKE.ColorAdobeRGB_get_R(swigCPtr);
    return ret;
  }

  public elmx_error set_R(short a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorAdobeRGB_set_R(swigCPtr, a);
    return ret;
  }

  public short get_G() {
    short ret = CxFModulePINVOKE.ColorAdobeRGB_get_G(swigCPtr);
    return ret;
  }

  public elmx_error set_G(short a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorAdobeRGB_set_G(swigCPtr, a);
    return ret;
  }

  public short get_B() {
    short ret = CxFModulePINVOKE.ColorAdobeRGB_get_B(swigCPtr);
    return ret;
  }

  public elmx_error set_B(short a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorAdobeRGB_set_B(swigCPtr, a);
    return ret;
  }

  /// <summary>
  /// Alpha is a double and, like MaxRange, has its own isset and unset pair.
  /// </summary>
  public double get_Alpha() {
    double ret = CxFModulePINVOKE.ColorAdobeRGB_get_Alpha(swigCPtr);
    return ret;
  }

  public elmx_error set_Alpha(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorAdobeRGB_set_Alpha(swigCPtr, a);
    return ret;
  }

  public bool isset_Alpha() {
    bool ret = CxFModulePINVOKE.ColorAdobeRGB_isset_Alpha(swigCPtr);
    return ret;
  }

  public void unset_Alpha() {
    CxFModulePINVOKE.ColorAdobeRGB_unset_Alpha(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorAdobeRGB_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static: the map wrapper is created with ownership false, so disposing it never deletes the
  /// native map; a zero pointer gives null.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.ColorAdobeRGB_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Writes this object to a file, with or without debug details; only the ostream overload checks
  /// for a pending exception.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorAdobeRGB_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorAdobeRGB_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorAdobeRGB_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Loads into this existing object instead of constructing a new one, returning the read status.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorAdobeRGB_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorAdobeRGB_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// a_memory_size is passed along unchanged; nothing here compares it with the length of
  /// ap_memory.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorAdobeRGB_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorAdobeRGB_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorAdobeRGB_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorAdobeRGB_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorAdobeRGB_reset(swigCPtr);
  }

}

}

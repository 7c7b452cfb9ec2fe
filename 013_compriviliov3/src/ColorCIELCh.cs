/*
 * Wraps a native color record holding L, C and H values, a name and a color specification,
 * forwarding every operation through CxFModulePINVOKE with the handle kept in swigCPtr. Each
 * public constructor gets a fresh native pointer from a different native factory (empty, copy,
 * reader, file, memory buffer or any-info) and takes ownership of it, which Dispose or the
 * finalizer later releases. Getters, setters, marshal, unmarshal and reset all pass that same
 * handle, so after Dispose they hand the native side a zero handle. Results come back as
 * elmx_error values, and some calls also turn a recorded native error into a thrown exception.
 */
namespace com.privilio.v3 {
using System;
using System.Runtime.InteropServices;

/// <summary> Color CIELab LCh definition. </summary>
public class ColorCIELCh : IDisposable {
  /// <summary>
  /// Handle to the native object; HandleRef keeps this wrapper reachable until each native call
  /// that receives it returns.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before the delete so the
  /// delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// The public constructors and clone pass ownership true; with false, Dispose only forgets the
  /// pointer and never deletes the native object.
  /// </summary>
  internal ColorCIELCh(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls; a null argument becomes a zero handle
  /// instead of a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(ColorCIELCh obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases the native object when the caller never called Dispose.
  /// </summary>
  ~ColorCIELCh() {
    Dispose();
  }

  /// <summary>
  /// Repeated calls are harmless: the first zeroes the handle, and later ones skip straight to
  /// suppressing finalization. The lock serialises concurrent Dispose calls on the same wrapper.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ColorCIELCh(swigCPtr);
        }
        // Zeroed even when the object is not owned, so this wrapper never reaches the native
        // object again.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // After release there is nothing left for the finalizer to do.
      GC.SuppressFinalize(this);
    }
  }

  public ColorCIELCh() : this(CxFModulePINVOKE.new_ColorCIELCh__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds a native copy of ar_rhs; a null ar_rhs passes a zero handle, and any error the native
  /// side records is thrown once the wrapper exists.
  /// </summary>
  public ColorCIELCh(ColorCIELCh ar_rhs) : this(CxFModulePINVOKE.new_ColorCIELCh__SWIG_1(ColorCIELCh.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ColorCIELCh clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorCIELCh_clone(swigCPtr);
    // The result owns its native object, so Dispose on it frees that object. A zero pointer gives
    // null.
    ColorCIELCh ret = (cPtr == IntPtr.Zero) ? null : new ColorCIELCh(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Both handles go to the native swap; each wrapper keeps its own handle and ownership flag.
  /// </summary>
  public void swap(ColorCIELCh ar_rhs) {
    CxFModulePINVOKE.ColorCIELCh_swap(swigCPtr, ColorCIELCh.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reader-based construction; unlike the file and memory constructors below, it checks for a
  /// recorded native error and throws it.
  /// </summary>
  public ColorCIELCh(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorCIELCh__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The file and memory constructors come in pairs, and the shorter overload of each pair omits
  /// ap_debug_error and calls a separate native factory.
  /// </summary>
  public ColorCIELCh(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorCIELCh__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorCIELCh(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorCIELCh__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// a_memory_size goes to the native side together with ap_memory as given; nothing here checks it
  /// against the string length.
  /// </summary>
  public ColorCIELCh(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorCIELCh__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorCIELCh(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorCIELCh__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public ColorCIELCh(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorCIELCh__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorCIELCh(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorCIELCh__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native side returns a BSTR, which is copied into a managed string and then freed, so each
  /// call allocates and releases one native string.
  /// </summary>
  public string get_Name() {
    IntPtr ptr = CxFModulePINVOKE.ColorCIELCh_get_Name(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  /// <summary>
  /// Returns the native status code; a pending native error is thrown instead of being returned.
  /// </summary>
  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIELCh_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorCIELCh_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ColorCIELCh_unset_Name(swigCPtr);
  }

  public string get_ColorSpecification() {
    IntPtr ptr = CxFModulePINVOKE.ColorCIELCh_get_ColorSpecification(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_ColorSpecification(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIELCh_set_ColorSpecification(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// L, C and H are plain doubles passed straight through with no range checks here, and their
  /// setters report only through the returned elmx_error.
  /// </summary>
  public double get_L() {
    double ret = CxFModulePINVOKE.ColorCIELCh_get_L(swigCPtr);
    return ret;
  }

  public elmx_error set_L(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIELCh_set_L(swigCPtr, a);
    return ret;
  }

  public double get_C() {
    double ret = CxFModulePINVOKE.ColorCIELCh_get_C(swigCPtr);
    return ret;
  }

  public elmx_error set_C(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIELCh_set_C(swigCPtr, a);
    return ret;
  }

  public double get_H() {
    double ret = CxFModulePINVOKE.ColorCIELCh_get_H(swigCPtr);
    return ret;
  }

  public elmx_error set_H(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIELCh_set_H(swigCPtr, a);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorCIELCh_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static and needs no instance. The returned wrapper has ownership false, so disposing it never
  /// deletes the native map; a zero pointer yields null.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.ColorCIELCh_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Each marshal and unmarshal overload passes its arguments to a distinct native entry point and
  /// returns that call's elmx_error unchanged.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIELCh_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIELCh_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Unlike the file overloads, this stream overload also throws any native error recorded during
  /// the call.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIELCh_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIELCh_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIELCh_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// ap_memory and a_memory_size go to the native side together, as in the memory constructors.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIELCh_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIELCh_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// The any-info overloads check for a recorded native error and throw it before returning the
  /// status.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIELCh_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIELCh_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acts on the native object in place; the handle and ownership flag stay unchanged.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.ColorCIELCh_reset(swigCPtr);
  }
}
}

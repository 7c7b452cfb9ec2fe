/*
 * Wraps a native CMYK colour record behind a managed handle, and each public constructor and
 * method forwards to CxFModulePINVOKE with the stored pointer. An instance either creates a new
 * native object or adopts an existing pointer. A new object can be empty, a copy, or filled from a
 * reader, a file, an in-memory string or a c_any_info source. swigCMemOwn then decides whether
 * Dispose deletes the native object. Native string results arrive as BSTRs that are copied and
 * released, and status results are cast to elmx_error. After some calls, a pending native
 * exception is rethrown in managed code.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v3 {

public class ColorCMYK : IDisposable {
  /// <summary>
  /// Native object address held in a HandleRef, so this wrapper stays reachable for the length of
  /// each native call; it becomes a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before deleting, so a
  /// second Dispose or the finalizer cannot delete the object twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer as is; cMemoryOwn decides whether Dispose will delete it.
  /// </summary>
  internal ColorCMYK(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Supplies the handle to pass for an argument; a null wrapper becomes a zero handle, so null
  /// reaches native code as a zero pointer.
  /// </summary>
  internal static HandleRef getCPtr(ColorCMYK obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, since Dispose suppresses finalization.
  /// </summary>
  ~ColorCMYK() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes Dispose calls on one wrapper. After the first call the handle is zero,
    // so later calls only suppress finalization again.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ColorCMYK(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the memory, so a non-owning
        // wrapper also stops referring to the object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Allocates a fresh native object and takes ownership of it.
  /// </summary>
  public ColorCMYK() : this(CxFModulePINVOKE.new_ColorCMYK__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies ar_rhs into a new native object, passing a null ar_rhs as a zero pointer. Any exception
  /// the native side raised is thrown once the base constructor has stored the handle.
  /// </summary>
  public ColorCMYK(ColorCMYK ar_rhs) : this(CxFModulePINVOKE.new_ColorCMYK__SWIG_1(ColorCMYK.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owning wrapper around the native copy, or null when the native call yields a
  /// zero pointer.
  /// </summary>
  public virtual ColorCMYK clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorCMYK_clone(swigCPtr);
    ColorCMYK ret = (cPtr == IntPtr.Zero) ? null : new ColorCMYK(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Exchanges native contents through both handles; neither wrapper's ownership flag changes.
  /// </summary>
  public void swap(ColorCMYK ar_rhs) {
    CxFModulePINVOKE.ColorCMYK_swap(swigCPtr, ColorCMYK.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Constructs from a reader handle and then checks for a pending native exception; the file and
  /// memory constructors below make no such check.
  /// </summary>
  public ColorCMYK(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorCMYK__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorCMYK(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorCMYK__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorCMYK(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorCMYK__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// ap_memory and a_memory_size are passed unchanged to the native constructor together with the
  /// error handles.
  /// </summary>
  public ColorCMYK(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorCMYK__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorCMYK(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorCMYK__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Both c_any_info constructors rethrow a pending native exception, as the reader constructor
  /// does.
  /// </summary>
  public ColorCMYK(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorCMYK__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorCMYK(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorCMYK__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_ProfileSpecification() {
    // The native getter returns a BSTR that this wrapper must release. It is copied into a managed
    // string first and freed second: freeing first would read released memory, and not freeing
    // would leak it.
    IntPtr ptr = CxFModulePINVOKE.ColorCMYK_get_ProfileSpecification(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_ProfileSpecification(string a) {
    // The native status is cast to elmx_error, but a pending native exception is thrown instead of
    // returning it.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYK_set_ProfileSpecification(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_ProfileSpecification() {
    bool ret = CxFModulePINVOKE.ColorCMYK_isset_ProfileSpecification(swigCPtr);
    return ret;
  }

  public void unset_ProfileSpecification() {
    CxFModulePINVOKE.ColorCMYK_unset_ProfileSpecification(swigCPtr);
  }

  public string get_Name() {
    IntPtr ptr = CxFModulePINVOKE.ColorCMYK_get_Name(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYK_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorCMYK_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ColorCMYK_unset_Name(swigCPtr);
  }

  public string get_ColorSpecification() {
    IntPtr ptr = CxFModulePINVOKE.ColorCMYK_get_ColorSpecification(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  /// <summary>
  /// ColorSpecification has a getter and setter here but no isset or unset call.
  /// </summary>
  public elmx_error set_ColorSpecification(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYK_set_ColorSpecification(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double get_Cyan() {
    double ret = CxFModulePINVOKE.ColorCMYK_get_Cyan(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The numeric setters return the native status directly, with no pending-exception check.
  /// </summary>
  public elmx_error set_Cyan(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYK_set_Cyan(swigCPtr, a);
    return ret;
  }

  public double get_Magenta() {
    double ret = CxFModulePINVOKE.ColorCMYK_get_Magenta(swigCPtr);
    return ret;
  }

  public elmx_error set_Magenta(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYK_set_Magenta(swigCPtr, a);
    return ret;
  }

  public double get_Yellow() {
    double ret = CxFModulePINVOKE.ColorCMYK_get_Yellow(swigCPtr);
    return ret;
  }

  public elmx_error set_Yellow(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYK_set_Yellow(swigCPtr, a);
    return ret;
  }

  public double get_Black() {
    double ret = CxFModulePINVOKE.ColorCMYK_get_Black(swigCPtr);
    return ret;
  }

  public elmx_error set_Black(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYK_set_Black(swigCPtr, a);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorCMYK_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static accessor; the wrapper is created with ownership false, so disposing it never deletes
  /// the native map, and a zero pointer yields null.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.ColorCMYK_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Both file overloads return the native status as the sole result, with no pending-exception
  /// check.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYK_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYK_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Of the marshal overloads, only this stream variant checks for and rethrows a pending native
  /// exception.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYK_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads into the object behind swigCPtr rather than creating a new one; the file and memory
  /// overloads return the status without an exception check.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYK_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYK_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYK_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYK_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// The c_any_info overloads, unlike the file and memory ones, rethrow a pending native exception.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYK_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYK_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Resets the native object in place; the wrapper keeps its handle and ownership flag.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.ColorCMYK_reset(swigCPtr);
  }

}

}

/*
 * Wraps a native object that holds a Name string, a ColorSpecification string and three doubles x,
 * y and Y, and forwards every call to CxFModulePINVOKE through a stored native handle. Each
 * wrapper holds the handle and a flag that says whether it owns the native memory; Dispose or the
 * finalizer deletes the native object only when it is owned, then zeroes the handle. Constructors
 * build the native object empty, as a copy, or from a reader, a file, an in-memory string or a
 * c_any_info. Several calls then check CxFModulePINVOKE.SWIGPendingException and rethrow what it
 * holds, so errors raised natively surface as .NET exceptions.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class ColorEmissiveCIExyY : IDisposable {
  /// <summary>
  /// Native address of the wrapped object, set to a zero handle once Dispose has run; HandleRef
  /// keeps this wrapper from being collected while a native call is using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; protected, so subclasses can see and
  /// change it.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer; callers pass false for memory owned elsewhere, as ns_map does, so
  /// Dispose never deletes it.
  /// </summary>
  internal ColorEmissiveCIExyY(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
  /// call throwing NullReferenceException here.
  /// </summary>
  internal static HandleRef getCPtr(ColorEmissiveCIExyY obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~ColorEmissiveCIExyY() {
    Dispose();
  }

  /// <summary>
  /// The lock serializes calls; clearing swigCMemOwn before the delete and zeroing the handle make
  /// a second call, such as the finalizer after an explicit Dispose, a no-op.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ColorEmissiveCIExyY(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The new native object is owned, so disposing this wrapper frees it.
  /// </summary>
  public ColorEmissiveCIExyY() : this(CxFModulePINVOKE.new_ColorEmissiveCIExyY__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies ar_rhs natively into a new owned object; a null ar_rhs reaches native code as a zero
  /// pointer through getCPtr.
  /// </summary>
  public ColorEmissiveCIExyY(ColorEmissiveCIExyY ar_rhs) : this(CxFModulePINVOKE.new_ColorEmissiveCIExyY__SWIG_1(ColorEmissiveCIExyY.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null when the native clone comes back as a zero pointer.
  /// </summary>
  public virtual ColorEmissiveCIExyY clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorEmissiveCIExyY_clone(swigCPtr);
    // The wrapper is created with ownership true, so disposing or finalizing it deletes the
    // native clone.
    ColorEmissiveCIExyY ret = (cPtr == IntPtr.Zero) ? null : new ColorEmissiveCIExyY(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Only the native contents are exchanged; each wrapper keeps its own handle and ownership flag.
  /// </summary>
  public void swap(ColorEmissiveCIExyY ar_rhs) {
    CxFModulePINVOKE.ColorEmissiveCIExyY_swap(swigCPtr, ColorEmissiveCIExyY.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the object from an XML reader; the error outcome is written through ap_error.
  /// </summary>
  public ColorEmissiveCIExyY(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorEmissiveCIExyY__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Loads the object from the named file, with failure details going to ap_debug_error.
  /// </summary>
  public ColorEmissiveCIExyY(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorEmissiveCIExyY__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorEmissiveCIExyY(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorEmissiveCIExyY__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Parses a_memory_size bytes of XML held in ap_memory.
  /// </summary>
  public ColorEmissiveCIExyY(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorEmissiveCIExyY__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorEmissiveCIExyY(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorEmissiveCIExyY__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Builds the object from a c_any_info.
  /// </summary>
  public ColorEmissiveCIExyY(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorEmissiveCIExyY__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorEmissiveCIExyY(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorEmissiveCIExyY__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native side returns a BSTR, which is copied into a managed string before it is freed;
  /// freeing first would read released memory.
  /// </summary>
  public string get_Name() {
    IntPtr ret = CxFModulePINVOKE.ColorEmissiveCIExyY_get_Name(swigCPtr);
    string utf8_string = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ret); 
    System.Runtime.InteropServices.Marshal.FreeBSTR(ret); 
    return utf8_string;
  }

  /// <summary>
  /// The native status is cast to elmx_error, and a pending native exception is thrown before that
  /// status is returned.
  /// </summary>
  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorEmissiveCIExyY_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks the native side whether Name currently holds a value.
  /// </summary>
  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorEmissiveCIExyY_isset_Name(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Clears Name on the native side; isset_Name is then expected to report false.
  /// </summary>
  public void unset_Name() {
    CxFModulePINVOKE.ColorEmissiveCIExyY_unset_Name(swigCPtr);
  }

  /// <summary>
  /// Same copy-then-free BSTR handling as get_Name.
  /// </summary>
  public string get_ColorSpecification() {
    IntPtr ret = CxFModulePINVOKE.ColorEmissiveCIExyY_get_ColorSpecification(swigCPtr);
    string utf8_string = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ret); 
    System.Runtime.InteropServices.Marshal.FreeBSTR(ret); 
    return utf8_string;
  }

  public elmx_error set_ColorSpecification(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorEmissiveCIExyY_set_ColorSpecification(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three coordinates are plain doubles read and written straight from the native object.
  /// </summary>
  public double get_x() {
    double ret = CxFModulePINVOKE.ColorEmissiveCIExyY_get_x(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the native status as elmx_error rather than throwing.
  /// </summary>
  public elmx_error set_x(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorEmissiveCIExyY_set_x(swigCPtr, a);
    return ret;
  }

  public double get_y() {
    double ret = CxFModulePINVOKE.ColorEmissiveCIExyY_get_y(swigCPtr);
    return ret;
  }

  public elmx_error set_y(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorEmissiveCIExyY_set_y(swigCPtr, a);
    return ret;
  }

  public double get_Y() {
    double ret = CxFModulePINVOKE.ColorEmissiveCIExyY_get_Y(swigCPtr);
    return ret;
  }

  public elmx_error set_Y(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorEmissiveCIExyY_set_Y(swigCPtr, a);
    return ret;
  }

  /// <summary>
  /// Returns the native check's result unchanged.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorEmissiveCIExyY_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static, so it needs no instance; the wrapper is created without ownership, so disposing it
  /// never frees the native map.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.ColorEmissiveCIExyY_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Writes this object to the named file and reports the outcome as elmx_error.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorEmissiveCIExyY_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorEmissiveCIExyY_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Writes to a native ostream wrapper instead of a file, and rethrows any pending native
  /// exception.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorEmissiveCIExyY_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads into this existing object from the named file; the overloads below take memory or a
  /// c_any_info instead.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorEmissiveCIExyY_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorEmissiveCIExyY_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorEmissiveCIExyY_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorEmissiveCIExyY_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorEmissiveCIExyY_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorEmissiveCIExyY_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls the native reset on this object.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.ColorEmissiveCIExyY_reset(swigCPtr);
  }

}

}

/*
 * Wraps a native object holding Name and ColorSpecification strings plus x, y and Y doubles. Every
 * member forwards the stored handle to a CxFModulePINVOKE entry point and converts what comes
 * back. The wrapper keeps one native pointer and an ownership flag, and only owned pointers are
 * deleted, either by Dispose or by the finalizer that calls it. The marshal and unmarshal
 * overloads move the whole record to or from a file name, a memory string, an output stream or a
 * c_any_info. Some calls check the pending-exception slot afterwards and throw what the native
 * side recorded.
 */
namespace com.privilio.v3 {
using System;
using System.Runtime.InteropServices;

public class ColorCIExyY : IDisposable {
  /// <summary>
  /// Native object address. Wrapping it in a HandleRef tied to this keeps the managed object alive
  /// while a native call that receives it is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. For borrowed pointers it is false, and
  /// Dispose only forgets them.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer. Passing true hands deletion to this wrapper, so the same
  /// pointer must not also be wrapped as owned elsewhere, or it would be deleted twice.
  /// </summary>
  internal ColorCIExyY(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
  /// failing here with a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(ColorCIExyY obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose so that an owned native object is still freed when the caller never disposed it.
  /// </summary>
  ~ColorCIExyY() {
    Dispose();
  }

  /// <summary>
  /// Repeated calls are harmless. On an owned wrapper the first call deletes the native object and
  /// zeroes the handle; a later call finds the zero handle and only suppresses finalization again.
  /// </summary>
  public virtual void Dispose() {
    // The lock keeps two concurrent Dispose calls on this object from both deleting the same
    // pointer.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so this object never issues the delete twice.
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ColorCIExyY(swigCPtr);
        }
        // Owned and borrowed pointers are both zeroed, so any later member call passes a null
        // pointer to the native side.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // After disposal the finalizer has nothing left to do, so it is taken off the finalization
      // queue.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a new native object with default contents, owned by this wrapper.
  /// </summary>
  public ColorCIExyY() : this(CxFModulePINVOKE.new_ColorCIExyY__SWIG_0(), true) {
  }

  /// <summary>
  /// Asks the native side for a separate copy of ar_rhs, owned by this wrapper. A null ar_rhs is
  /// passed as a zero pointer.
  /// </summary>
  public ColorCIExyY(ColorCIExyY ar_rhs) : this(CxFModulePINVOKE.new_ColorCIExyY__SWIG_1(ColorCIExyY.getCPtr(ar_rhs)), true) {
    // A recorded native exception is thrown here, after the wrapper has already taken the returned
    // pointer.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The clone is wrapped with ownership, so Dispose frees it. A zero pointer gives
  /// null.
  /// </summary>
  public virtual ColorCIExyY clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorCIExyY_clone(swigCPtr);
    ColorCIExyY ret = (cPtr == IntPtr.Zero) ? null : new ColorCIExyY(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Each object stays owned by its own wrapper; the native call only receives the two handles. A
  /// recorded exception is rethrown afterwards.
  /// </summary>
  public void swap(ColorCIExyY ar_rhs) {
    CxFModulePINVOKE.ColorCIExyY_swap(swigCPtr, ColorCIExyY.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the object from a reader, with errors reported through ap_error. A pending native
  /// exception is thrown once construction returns.
  /// </summary>
  public ColorCIExyY(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorCIExyY__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The file-name and memory constructors do not check the pending-exception slot, so failures
  /// surface only through ap_error and ap_debug_error.
  /// </summary>
  public ColorCIExyY(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorCIExyY__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorCIExyY(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorCIExyY__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// The input string and its size travel as separate arguments, and the uint size is handed over
  /// unchanged.
  /// </summary>
  public ColorCIExyY(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorCIExyY__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorCIExyY(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorCIExyY__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public ColorCIExyY(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorCIExyY__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorCIExyY(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorCIExyY__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_Name() {
    IntPtr ptr = CxFModulePINVOKE.ColorCIExyY_get_Name(swigCPtr);
    // The BSTR is copied into a managed string first and freed straight after, so the caller never
    // holds native memory. Swapping these two lines would read freed memory.
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  /// <summary>
  /// The native result is cast to elmx_error without a range check. A recorded native exception
  /// takes precedence and is thrown instead of the value being returned.
  /// </summary>
  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIExyY_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// isset_Name and unset_Name query and clear the native presence state of Name.
  /// ColorSpecification has no such pair in this class.
  /// </summary>
  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorCIExyY_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ColorCIExyY_unset_Name(swigCPtr);
  }

  public string get_ColorSpecification() {
    IntPtr ptr = CxFModulePINVOKE.ColorCIExyY_get_ColorSpecification(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_ColorSpecification(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIExyY_set_ColorSpecification(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The x, y and Y setters return the native status as elmx_error and do not check for pending
  /// exceptions.
  /// </summary>
  public double get_x() {
    double ret = CxFModulePINVOKE.ColorCIExyY_get_x(swigCPtr);
    return ret;
  }

  public elmx_error set_x(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIExyY_set_x(swigCPtr, a);
    return ret;
  }

  public double get_y() {
    double ret = CxFModulePINVOKE.ColorCIExyY_get_y(swigCPtr);
    return ret;
  }

  public elmx_error set_y(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIExyY_set_y(swigCPtr, a);
    return ret;
  }

  public double get_Y() {
    double ret = CxFModulePINVOKE.ColorCIExyY_get_Y(swigCPtr);
    return ret;
  }

  public elmx_error set_Y(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIExyY_set_Y(swigCPtr, a);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorCIExyY_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static, so no instance handle is passed. The wrapper is created with ownership false, so
  /// disposing it never frees the map. A zero pointer gives null.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.ColorCIExyY_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The file overloads write to a named file, with or without a debug-error sink, and report
  /// failure only through the returned elmx_error.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIExyY_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIExyY_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Of the marshal overloads, only the stream one checks the pending-exception slot after the
  /// call.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIExyY_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These overloads act on this existing instance through swigCPtr rather than building a new
  /// wrapper. The file and memory forms report only through the returned elmx_error.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIExyY_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIExyY_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIExyY_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIExyY_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// The c_any_info forms rethrow a pending native exception before returning.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIExyY_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIExyY_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// After Dispose the handle is zero, so this passes a null pointer to the native reset.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.ColorCIExyY_reset(swigCPtr);
  }
}
}

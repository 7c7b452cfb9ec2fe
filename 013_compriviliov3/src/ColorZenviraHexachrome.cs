/*
 * Wraps a native ColorZenviraHexachrome object through a HandleRef and forwards each operation to
 * a CxFModulePINVOKE entry point. Public constructors create a new native object and take
 * ownership of it. That object starts empty, as a copy, or from an XML reader, a file, a memory
 * buffer or a c_any_info. The internal constructor instead wraps an existing pointer. Three string
 * fields travel as BSTRs that are copied and freed on each read, and six double channel values are
 * read and written directly. Serialization reports status as elmx_error, and Dispose or the
 * finalizer deletes the native object only while this wrapper owns it.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Implements IDisposable so that an owning wrapper can release its native object deterministically
/// instead of waiting for finalization.
/// </summary>
public class ColorZenviraHexachrome : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper alive while a native call is using the pointer, so finalization
  /// cannot race the call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. When false, Dispose only clears the handle.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps a pointer without any native call. Ownership is whatever the caller passes.
  /// </summary>
  internal ColorZenviraHexachrome(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a HandleRef with IntPtr.Zero, so native calls see a zero pointer rather
  /// than a managed null.
  /// </summary>
  internal static HandleRef getCPtr(ColorZenviraHexachrome obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Reached only when Dispose was never called, since Dispose suppresses finalization.
  /// </summary>
  ~ColorZenviraHexachrome() {
    Dispose();
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete and zeroing the handle afterwards makes repeated calls
  /// skip both branches, so the native delete runs at most once. The lock covers concurrent calls
  /// on one wrapper.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ColorZenviraHexachrome(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every call, including when the handle was already zero.
      GC.SuppressFinalize(this);
    }
  }

  public ColorZenviraHexachrome() : this(CxFModulePINVOKE.new_ColorZenviraHexachrome__SWIG_0(), true) {
  }

  /// <summary>
  /// Creates an owned native copy of ar_rhs, passing null as a zero pointer. A pending native
  /// exception is rethrown once the wrapper exists.
  /// </summary>
  public ColorZenviraHexachrome(ColorZenviraHexachrome ar_rhs) : this(CxFModulePINVOKE.new_ColorZenviraHexachrome__SWIG_1(ColorZenviraHexachrome.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ColorZenviraHexachrome clone() {
    // The clone is wrapped with ownership, so disposing the returned wrapper frees the clone's
    // native memory. A zero pointer gives null.
    IntPtr cPtr = CxFModulePINVOKE.ColorZenviraHexachrome_clone(swigCPtr);
    ColorZenviraHexachrome ret = (cPtr == IntPtr.Zero) ? null : new ColorZenviraHexachrome(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Swaps the native contents only. Each managed wrapper keeps its own handle and ownership flag.
  /// </summary>
  public void swap(ColorZenviraHexachrome ar_rhs) {
    CxFModulePINVOKE.ColorZenviraHexachrome_swap(swigCPtr, ColorZenviraHexachrome.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorZenviraHexachrome(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorZenviraHexachrome__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The file and memory constructors skip the pending-exception check that the reader and
  /// c_any_info constructors perform.
  /// </summary>
  public ColorZenviraHexachrome(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorZenviraHexachrome__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorZenviraHexachrome(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorZenviraHexachrome__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// a_memory_size is passed as given by the caller, independent of ap_memory's length.
  /// </summary>
  public ColorZenviraHexachrome(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorZenviraHexachrome__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorZenviraHexachrome(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorZenviraHexachrome__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public ColorZenviraHexachrome(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorZenviraHexachrome__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorZenviraHexachrome(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorZenviraHexachrome__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies the returned BSTR into a managed string and frees it immediately, so nothing native is
  /// held after the call.
  /// </summary>
  public string get_ProfileSpecification() {
    IntPtr tmpStr = CxFModulePINVOKE.ColorZenviraHexachrome_get_ProfileSpecification(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(tmpStr);
    Marshal.FreeBSTR(tmpStr);
    return ret;
  }

  /// <summary>
  /// Returns the native status and also throws if the call left a pending exception.
  /// </summary>
  public elmx_error set_ProfileSpecification(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorZenviraHexachrome_set_ProfileSpecification(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ProfileSpecification and Name can be tested with isset and cleared with unset. The
  /// ColorSpecification string has no such methods.
  /// </summary>
  public bool isset_ProfileSpecification() {
    bool ret = CxFModulePINVOKE.ColorZenviraHexachrome_isset_ProfileSpecification(swigCPtr);
    return ret;
  }

  public void unset_ProfileSpecification() {
    CxFModulePINVOKE.ColorZenviraHexachrome_unset_ProfileSpecification(swigCPtr);
  }

  public string get_Name() {
    IntPtr tmpStr = CxFModulePINVOKE.ColorZenviraHexachrome_get_Name(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(tmpStr);
    Marshal.FreeBSTR(tmpStr);
    return ret;
  }

  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorZenviraHexachrome_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorZenviraHexachrome_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ColorZenviraHexachrome_unset_Name(swigCPtr);
  }

  /// <summary>
  /// Uses the same BSTR copy-then-free sequence as the other string getters.
  /// </summary>
  public string get_ColorSpecification() {
    IntPtr tmpStr = CxFModulePINVOKE.ColorZenviraHexachrome_get_ColorSpecification(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(tmpStr);
    Marshal.FreeBSTR(tmpStr);
    return ret;
  }

  public elmx_error set_ColorSpecification(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorZenviraHexachrome_set_ColorSpecification(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the stored double unchanged. This wrapper enforces no range on any channel value.
  /// </summary>
  public double get_Cyan() {
    double ret = CxFModulePINVOKE.ColorZenviraHexachrome_get_Cyan(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The channel setters return the native status, but unlike the string setters they never check
  /// for a pending exception.
  /// </summary>
  public elmx_error set_Cyan(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorZenviraHexachrome_set_Cyan(swigCPtr, a);
    return ret;
  }

  public double get_Magenta() {
    double ret = CxFModulePINVOKE.ColorZenviraHexachrome_get_Magenta(swigCPtr);
    return ret;
  }

  public elmx_error set_Magenta(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorZenviraHexachrome_set_Magenta(swigCPtr, a);
    return ret;
  }

  public double get_Yellow() {
    double ret = CxFModulePINVOKE.ColorZenviraHexachrome_get_Yellow(swigCPtr);
    return ret;
  }

  public elmx_error set_Yellow(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorZenviraHexachrome_set_Yellow(swigCPtr, a);
    return ret;
  }

  public double get_Black() {
    double ret = CxFModulePINVOKE.ColorZenviraHexachrome_get_Black(swigCPtr);
    return ret;
  }

  public elmx_error set_Black(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorZenviraHexachrome_set_Black(swigCPtr, a);
    return ret;
  }

  public double get_Orange() {
    double ret = CxFModulePINVOKE.ColorZenviraHexachrome_get_Orange(swigCPtr);
    return ret;
  }

  public elmx_error set_Orange(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorZenviraHexachrome_set_Orange(swigCPtr, a);
    return ret;
  }

  public double get_Green() {
    double ret = CxFModulePINVOKE.ColorZenviraHexachrome_get_Green(swigCPtr);
    return ret;
  }

  public elmx_error set_Green(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorZenviraHexachrome_set_Green(swigCPtr, a);
    return ret;
  }

  /// <summary>
  /// Returns the native check as a bool, with no exception check.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorZenviraHexachrome_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static and non-owning, so disposing the result never frees the map. A zero pointer yields
  /// null.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.ColorZenviraHexachrome_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The two file-name marshal overloads return status only. The ostream overload below also
  /// rethrows a pending native exception.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorZenviraHexachrome_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorZenviraHexachrome_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorZenviraHexachrome_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The file and memory unmarshal overloads report failure only through the returned elmx_error.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorZenviraHexachrome_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorZenviraHexachrome_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Parses a_memory_size bytes of ap_memory into this object.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorZenviraHexachrome_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorZenviraHexachrome_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// The c_any_info overloads rethrow any pending native exception before returning the status.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorZenviraHexachrome_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorZenviraHexachrome_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls the native reset with no status returned and no exception check.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.ColorZenviraHexachrome_reset(swigCPtr);
  }

}

}

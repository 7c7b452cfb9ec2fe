/*
 * Wraps a native ColorDifferenceValues object through CxFModulePINVOKE calls, keeping its address
 * in swigCPtr and, in swigCMemOwn, whether this wrapper must delete it. Every public constructor
 * creates a new native object and takes ownership of it, while element accessors return wrappers
 * that own nothing. Content is read through constructors or unmarshal overloads and written
 * through marshal overloads; these take a file name, a memory string with its size, a stream, an
 * XML reader or an any-info object. Status comes back as an elmx_error cast from the native
 * integer. Dispose, called directly or by the finalizer, releases owned native memory at most
 * once.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class ColorDifferenceValues : IDisposable {
  /// <summary>
  /// Native address of the wrapped object, replaced by a zero handle after Dispose; HandleRef keeps
  /// this wrapper reachable while a native call that receives it is running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; Dispose clears it before deleting,
  /// so a second Dispose or the finalizer cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal ColorDifferenceValues(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls; a null argument becomes a zero handle
  /// instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(ColorDifferenceValues obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~ColorDifferenceValues() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock makes concurrent Dispose calls run one at a time, so the ownership test and the
    // delete happen once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ColorDifferenceValues(swigCPtr);
        }
        // The handle is zeroed whether or not the object was owned, so later calls on this wrapper
        // pass a null pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ColorDifferenceValues() : this(CxFModulePINVOKE.new_ColorDifferenceValues__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies ar_rhs into a new owned native object; a null ar_rhs is sent as a zero pointer, and an
  /// exception captured during the native copy is rethrown once it returns.
  /// </summary>
  public ColorDifferenceValues(ColorDifferenceValues ar_rhs) : this(CxFModulePINVOKE.new_ColorDifferenceValues__SWIG_1(ColorDifferenceValues.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ColorDifferenceValues clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorDifferenceValues_clone(swigCPtr);
    // The clone is wrapped with ownership, so disposing the returned object deletes its native
    // copy. A zero pointer yields null.
    ColorDifferenceValues ret = (cPtr == IntPtr.Zero) ? null : new ColorDifferenceValues(cPtr, true);
    return ret;
  }

  public void swap(ColorDifferenceValues ar_rhs) {
    // Exchanges contents with ar_rhs in native code; the two wrappers keep their own ownership
    // flags and handles.
    CxFModulePINVOKE.ColorDifferenceValues_swap(swigCPtr, ColorDifferenceValues.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Any exception captured while the native code reads from ar_reader is rethrown here after
  /// construction.
  /// </summary>
  public ColorDifferenceValues(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorDifferenceValues__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each overload pair below differs only by the optional s_debug_error argument, which selects a
  /// different native entry point; null error or debug objects are sent as zero pointers.
  /// </summary>
  public ColorDifferenceValues(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorDifferenceValues__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorDifferenceValues(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorDifferenceValues__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// ap_memory and a_memory_size go to native code unchanged, so the size is the caller's to keep
  /// consistent with the string.
  /// </summary>
  public ColorDifferenceValues(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorDifferenceValues__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorDifferenceValues(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorDifferenceValues__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Exceptions captured during the native build from ar_any_info are rethrown after the
  /// constructor call returns.
  /// </summary>
  public ColorDifferenceValues(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorDifferenceValues__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorDifferenceValues(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorDifferenceValues__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper is created without ownership, so disposing it deletes nothing and the
  /// native element stays with its owner.
  /// </summary>
  public inner_ColorDifferenceValues get_inner_ColorDifferenceValues(uint a_index) {
    inner_ColorDifferenceValues ret = new inner_ColorDifferenceValues(CxFModulePINVOKE.ColorDifferenceValues_get_inner_ColorDifferenceValues__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// Returns the native status as elmx_error; the overload below passes a_p as a pointer, with null
  /// sent as zero.
  /// </summary>
  public elmx_error append_inner_ColorDifferenceValues() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorDifferenceValues_append_inner_ColorDifferenceValues__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_inner_ColorDifferenceValues(inner_ColorDifferenceValues a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorDifferenceValues_append_inner_ColorDifferenceValues__SWIG_1(swigCPtr, inner_ColorDifferenceValues.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Also a non-owning wrapper, like the one from get_inner_ColorDifferenceValues.
  /// </summary>
  public inner_ColorDifferenceValues back_inner_ColorDifferenceValues() {
    inner_ColorDifferenceValues ret = new inner_ColorDifferenceValues(CxFModulePINVOKE.ColorDifferenceValues_back_inner_ColorDifferenceValues(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// a_index is passed to native code as given; size_inner_ColorDifferenceValues gives the current
  /// count to check it against.
  /// </summary>
  public elmx_error insert_inner_ColorDifferenceValues(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorDifferenceValues_insert_inner_ColorDifferenceValues__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_inner_ColorDifferenceValues(uint a_index, inner_ColorDifferenceValues a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorDifferenceValues_insert_inner_ColorDifferenceValues__SWIG_1(swigCPtr, a_index, inner_ColorDifferenceValues.getCPtr(a_p));
    return ret;
  }

  public void delete_inner_ColorDifferenceValues(uint a_index) {
    CxFModulePINVOKE.ColorDifferenceValues_delete_inner_ColorDifferenceValues(swigCPtr, a_index);
  }

  public void clear_inner_ColorDifferenceValues() {
    CxFModulePINVOKE.ColorDifferenceValues_clear_inner_ColorDifferenceValues(swigCPtr);
  }

  /// <summary>
  /// Returns a non-owning wrapper, and rethrows any exception captured while native code assigns a.
  /// </summary>
  public inner_ColorDifferenceValues assign_inner_ColorDifferenceValues(uint a_index, inner_ColorDifferenceValues a) {
    inner_ColorDifferenceValues ret = new inner_ColorDifferenceValues(CxFModulePINVOKE.ColorDifferenceValues_assign_inner_ColorDifferenceValues__SWIG_0(swigCPtr, a_index, inner_ColorDifferenceValues.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_inner_ColorDifferenceValues() {
    uint ret = CxFModulePINVOKE.ColorDifferenceValues_size_inner_ColorDifferenceValues(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorDifferenceValues_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static, so one result serves every instance; the wrapper is non-owning, and a zero native
  /// pointer gives null.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.ColorDifferenceValues_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Writes this object out and returns the native status; the overload without ap_debug_error uses
  /// a separate native entry point.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorDifferenceValues_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorDifferenceValues_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Only this marshal overload checks for a captured native exception after writing to the stream.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorDifferenceValues_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads into this existing object, returning the native status cast to elmx_error.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorDifferenceValues_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorDifferenceValues_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorDifferenceValues_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorDifferenceValues_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// These two any-info overloads rethrow exceptions captured during the native read.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorDifferenceValues_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorDifferenceValues_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls native reset on this object; the wrapper's handle and ownership are left unchanged.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.ColorDifferenceValues_reset(swigCPtr);
  }

}

}

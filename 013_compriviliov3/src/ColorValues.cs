/*
 * Wraps a native ColorValues object, reached through a pointer, and forwards every operation to
 * CxFModulePINVOKE. Every public constructor gets a new native pointer and passes it to the
 * internal constructor with ownership set, so Dispose or the finalizer later deletes it. Element
 * accessors return inner_ColorValues wrappers built without ownership. The append, insert, marshal
 * and unmarshal calls return an elmx_error status converted from the native result. Some calls
 * then check SWIGPendingException and rethrow any exception the native side recorded, so those
 * failures arrive as managed exceptions.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class ColorValues : IDisposable {
	/// <summary>
	/// Handle to the native object, reset to zero by Dispose. HandleRef keeps this wrapper
	/// reachable for the length of each interop call, so the finalizer cannot run partway through
	/// one.
	/// </summary>
	private HandleRef swigCPtr;
	/// <summary>
	/// True only when this wrapper must delete the native object. Wrappers built with false never
	/// free it.
	/// </summary>
	protected bool swigCMemOwn;

	internal ColorValues(IntPtr cPtr, bool cMemoryOwn) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = new HandleRef(this, cPtr);
	}

	/// <summary>
	/// Lets other wrappers pass this object to native calls. A null argument becomes a zero handle
	/// instead of throwing.
	/// </summary>
	internal static HandleRef getCPtr(ColorValues obj) {
		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

  /// <summary>
  /// Calls Dispose when the caller never did, so owned native memory is still released when the
  /// wrapper is collected.
  /// </summary>
  ~ColorValues() {
    Dispose();
  }

  /// <summary>
  /// Safe to call more than once. Ownership is cleared before the delete and the handle is then
  /// zeroed, so a second call skips both steps. The lock stops two threads from deleting the same
  /// native object.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ColorValues(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once disposed there is nothing left for the finalizer to do, so it is suppressed even when
      // the handle was already zero.
      GC.SuppressFinalize(this);
    }
  }

  public ColorValues() : this(CxFModulePINVOKE.new_ColorValues__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds a new native object from ar_rhs, and this wrapper owns it. A null ar_rhs reaches the
  /// native side as a zero pointer.
  /// </summary>
  public ColorValues(ColorValues ar_rhs) : this(CxFModulePINVOKE.new_ColorValues__SWIG_1(ColorValues.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ColorValues clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorValues_clone(swigCPtr);
    // The result owns its native memory, so disposing it frees the clone; a zero
    // pointer becomes null.
    ColorValues ret = (cPtr == IntPtr.Zero) ? null : new ColorValues(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Exchanges the native contents of the two objects. Each wrapper keeps its own handle and
  /// ownership flag.
  /// </summary>
  public void swap(ColorValues ar_rhs) {
    CxFModulePINVOKE.ColorValues_swap(swigCPtr, ColorValues.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the object from an XML reader. Any exception recorded by the native side is rethrown
  /// here, after the wrapper already owns the pointer.
  /// </summary>
  public ColorValues(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorValues__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the object from a named file. The outcome is reported through ap_error rather than by
  /// throwing.
  /// </summary>
  public ColorValues(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorValues__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorValues(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorValues__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Builds the object from an in-memory buffer of a_memory_size length, passed as a string.
  /// </summary>
  public ColorValues(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorValues__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorValues(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorValues__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Builds the object from a c_any_info value. Any pending native exception is rethrown.
  /// </summary>
  public ColorValues(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorValues__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorValues(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorValues__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper is built with ownership false, so disposing it never deletes the element.
  /// </summary>
  public inner_ColorValues get_inner_ColorValues(uint a_index) {
    inner_ColorValues ret = new inner_ColorValues(CxFModulePINVOKE.ColorValues_get_inner_ColorValues__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// Adds a default element at the end. The returned status tells whether the append worked.
  /// </summary>
  public elmx_error append_inner_ColorValues() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorValues_append_inner_ColorValues__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Appends the element that a_p points to and reports the outcome as a status.
  /// </summary>
  public elmx_error append_inner_ColorValues(inner_ColorValues a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorValues_append_inner_ColorValues__SWIG_1(swigCPtr, inner_ColorValues.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Wraps the last element without taking ownership of it.
  /// </summary>
  public inner_ColorValues back_inner_ColorValues() {
    inner_ColorValues ret = new inner_ColorValues(CxFModulePINVOKE.ColorValues_back_inner_ColorValues(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Inserts a default element at a_index and returns the native status.
  /// </summary>
  public elmx_error insert_inner_ColorValues(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorValues_insert_inner_ColorValues__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_inner_ColorValues(uint a_index, inner_ColorValues a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorValues_insert_inner_ColorValues__SWIG_1(swigCPtr, a_index, inner_ColorValues.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Removes the element at a_index. Nothing is returned, so a failure is not reported here.
  /// </summary>
  public void delete_inner_ColorValues(uint a_index) {
    CxFModulePINVOKE.ColorValues_delete_inner_ColorValues(swigCPtr, a_index);
  }

  public void clear_inner_ColorValues() {
    CxFModulePINVOKE.ColorValues_clear_inner_ColorValues(swigCPtr);
  }

  /// <summary>
  /// Wraps the result without ownership, then rethrows any pending native exception before
  /// returning it.
  /// </summary>
  public inner_ColorValues assign_inner_ColorValues(uint a_index, inner_ColorValues a) {
    inner_ColorValues ret = new inner_ColorValues(CxFModulePINVOKE.ColorValues_assign_inner_ColorValues__SWIG_0(swigCPtr, a_index, inner_ColorValues.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Number of elements in the list, read from the native side on each call.
  /// </summary>
  public uint size_inner_ColorValues() {
    uint ret = CxFModulePINVOKE.ColorValues_size_inner_ColorValues(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorValues_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static and not owned, so the caller must not expect disposal to free it. A zero pointer comes
  /// back as null.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.ColorValues_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The overloads that take ap_debug_error pass its handle along. A null value becomes a zero
  /// pointer through getCPtr.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorValues_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorValues_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Writes to a native output stream. Unlike the file overloads, this one rethrows any pending
  /// native exception.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorValues_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads into this existing object, and the result is reported as a status. The buffer overloads
  /// below take the length separately as a_memory_size.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorValues_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorValues_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorValues_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorValues_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// Reads from a c_any_info value and rethrows any pending native exception after taking the
  /// status.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorValues_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorValues_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Delegates straight to the native reset of this object.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.ColorValues_reset(swigCPtr);
  }

}

}

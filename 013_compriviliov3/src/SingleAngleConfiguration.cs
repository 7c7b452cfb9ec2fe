/*
 * Wraps a native configuration object that holds one value, readable as a string or as a
 * three-member enum, behind a HandleRef, and forwards each operation to CxFModulePINVOKE along
 * with that handle. Instances come from native construction (default, copy, XML reader, file,
 * memory buffer or c_any_info), and marshal and unmarshal write or read them through a file,
 * stream or buffer. The swigCMemOwn flag decides whether Dispose deletes the native object, and
 * Dispose zeroes the handle so that a second call deletes nothing. Some calls check
 * CxFModulePINVOKE.SWIGPendingException afterwards and rethrow any exception recorded during the
 * native call.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class SingleAngleConfiguration : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; it becomes IntPtr.Zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; wrappers built with false, such as the
  /// one from ns_map, leave it alone.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer as is; cMemoryOwn decides whether Dispose later deletes it.
  /// </summary>
  internal SingleAngleConfiguration(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SingleAngleConfiguration obj) {
    // A null wrapper maps to a zero handle, so the native call receives a null pointer instead of
    // this line throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose for objects that were never disposed explicitly.
  /// </summary>
  ~SingleAngleConfiguration() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locks on the instance so two Dispose calls on different threads cannot both delete the
    // pointer.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete call so the native object is freed at most once.
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_SingleAngleConfiguration(swigCPtr);
        }
        // Zeroed even for non-owning wrappers, so any later call passes a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once the handle is released, the finalizer has nothing left to do.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Default native object, owned by this wrapper.
  /// </summary>
  public SingleAngleConfiguration() : this(CxFModulePINVOKE.new_SingleAngleConfiguration__SWIG_0(), true) {
  }

  /// <summary>
  /// A null ar_rhs is passed as a zero pointer; any exception the native side records is rethrown
  /// here.
  /// </summary>
  public SingleAngleConfiguration(SingleAngleConfiguration ar_rhs) : this(CxFModulePINVOKE.new_SingleAngleConfiguration__SWIG_1(SingleAngleConfiguration.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual SingleAngleConfiguration clone() {
    IntPtr cPtr = CxFModulePINVOKE.SingleAngleConfiguration_clone(swigCPtr);
    // A zero pointer from the native side becomes null; otherwise the new wrapper owns the copy
    // and deletes it on Dispose.
    SingleAngleConfiguration ret = (cPtr == IntPtr.Zero) ? null : new SingleAngleConfiguration(cPtr, true);
    return ret;
  }

  public void swap(SingleAngleConfiguration ar_rhs) {
    CxFModulePINVOKE.SingleAngleConfiguration_swap(swigCPtr, SingleAngleConfiguration.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the file and memory overloads, this constructor and the c_any_info ones check for a
  /// pending exception after the native call.
  /// </summary>
  public SingleAngleConfiguration(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_SingleAngleConfiguration__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SingleAngleConfiguration(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_SingleAngleConfiguration__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public SingleAngleConfiguration(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_SingleAngleConfiguration__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// a_memory_size is passed to the native side alongside ap_memory as a separate argument.
  /// </summary>
  public SingleAngleConfiguration(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_SingleAngleConfiguration__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public SingleAngleConfiguration(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_SingleAngleConfiguration__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public SingleAngleConfiguration(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_SingleAngleConfiguration__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SingleAngleConfiguration(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_SingleAngleConfiguration__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_SingleAngleConfiguration() {
    IntPtr retBStr = CxFModulePINVOKE.SingleAngleConfiguration_get_SingleAngleConfiguration(swigCPtr);
    // PtrToStringBSTR copies the text into a managed string, so the BSTR can be freed on the next
    // line without affecting the result.
    string ret = Marshal.PtrToStringBSTR(retBStr);
    Marshal.FreeBSTR(retBStr);
    return ret;
  }

  public elmx_error set_SingleAngleConfiguration(string ac_set) {
    // The native status code is cast to elmx_error; a pending native exception is thrown instead
    // of returning that code.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SingleAngleConfiguration_set_SingleAngleConfiguration(swigCPtr, ac_set);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Eenum_SingleAngleConfiguration getenum_SingleAngleConfiguration() {
    // The cast keeps any int, so a native value outside 0 to 2 passes through unchanged.
    Eenum_SingleAngleConfiguration ret = (Eenum_SingleAngleConfiguration)CxFModulePINVOKE.SingleAngleConfiguration_getenum_SingleAngleConfiguration(swigCPtr);
    return ret;
  }

  public bool setenum_SingleAngleConfiguration(Eenum_SingleAngleConfiguration a_set) {
    // The enum is sent as its int value; for example, Uniplanar goes across as 2.
    bool ret = CxFModulePINVOKE.SingleAngleConfiguration_setenum_SingleAngleConfiguration(swigCPtr, (int)a_set);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.SingleAngleConfiguration_is_occurs_ok(swigCPtr);
    return ret;
  }

  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.SingleAngleConfiguration_ns_map();
    // The wrapper is created with ownership false, so disposing it never deletes the native map; a
    // zero pointer gives null.
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    // Returns the status without a pending-exception check; among the marshal overloads, only the
    // stream one checks.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SingleAngleConfiguration_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SingleAngleConfiguration_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SingleAngleConfiguration_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    // The file and memory unmarshal overloads return the status without a pending-exception check;
    // the c_any_info overloads do check.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SingleAngleConfiguration_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SingleAngleConfiguration_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SingleAngleConfiguration_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SingleAngleConfiguration_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SingleAngleConfiguration_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SingleAngleConfiguration_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void reset() {
    // Forwards straight to the native side with no status and no pending-exception check.
    CxFModulePINVOKE.SingleAngleConfiguration_reset(swigCPtr);
  }

  /// <summary>
  /// Enum view of the value; its int values must line up with the native side, since both
  /// directions use plain casts.
  /// </summary>
  public enum Eenum_SingleAngleConfiguration {
    ESingleAngleConfiguration_unknown = 0,
    ESingleAngleConfiguration__Annular = 1,
    ESingleAngleConfiguration__Uniplanar = 2
  }

}

}

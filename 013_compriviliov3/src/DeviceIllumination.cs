/*
 * Wraps one native object that holds an illumination setting as text, an enum view of it, and an
 * optional CustomType string. Every member forwards to CxFModulePINVOKE and passes swigCPtr as the
 * object handle. Each public constructor creates a native object this wrapper owns: a default one,
 * a copy, or one read from an XML reader, a file, a memory buffer or c_any_info. Dispose or the
 * finalizer deletes it once. marshal writes the object out, unmarshal reads into it, and both
 * return an elmx_error status. After Dispose, every call passes a zero handle.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class DeviceIllumination : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable until each P/Invoke call that receives it returns, so
  /// the finalizer cannot free the native object during a call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// False for wrappers that do not own their native object, so those never delete it.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer without copying it; cMemoryOwn decides whether Dispose
  /// deletes it, and clone, for example, passes true.
  /// </summary>
  internal DeviceIllumination(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets native calls accept a null wrapper: null becomes a zero handle instead of throwing
  /// NullReferenceException, so native code decides what a zero pointer means.
  /// </summary>
  internal static HandleRef getCPtr(DeviceIllumination obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~DeviceIllumination() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking on the instance serializes concurrent Dispose calls, so the native delete runs at
    // most once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete so that a repeated call cannot delete the same
          // pointer twice.
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_DeviceIllumination(swigCPtr);
        }
        // With a zero handle, later Dispose calls skip this block, and other members pass a zero
        // pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Suppressed even when the handle was already zero, since nothing is left for the finalizer
      // to release.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// getenum casts the native int with no range check, so a value outside 0–8 still comes back as
  /// an unnamed enum value.
  /// </summary>
  public enum Eenum_DeviceIllumination {
    EDeviceIllumination_unknown = 0,
    EDeviceIllumination__M0_Incandescent = 1,
    EDeviceIllumination__M1_Daylight = 2,
    EDeviceIllumination__M2_UVExcluded = 3,
    EDeviceIllumination__M3_Polarized = 4,
    EDeviceIllumination__Flash = 5,
    EDeviceIllumination__LED = 6,
    EDeviceIllumination__Ambient = 7,
    EDeviceIllumination__Custom = 8
  }

  public DeviceIllumination() : this(CxFModulePINVOKE.new_DeviceIllumination__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies the native object of ar_rhs into a new one that this wrapper owns. A null ar_rhs goes
  /// through as a zero pointer. An exception left pending by native code is thrown here after the
  /// wrapper is built.
  /// </summary>
  public DeviceIllumination(DeviceIllumination ar_rhs) : this(CxFModulePINVOKE.new_DeviceIllumination__SWIG_1(DeviceIllumination.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The clone comes back with ownership true, so Dispose or the finalizer frees the
  /// returned copy.
  /// </summary>
  public virtual DeviceIllumination clone() {
    IntPtr cPtr = CxFModulePINVOKE.DeviceIllumination_clone(swigCPtr);
    // A zero pointer from native code yields null rather than a wrapper around nothing.
    DeviceIllumination ret = (cPtr == IntPtr.Zero) ? null : new DeviceIllumination(cPtr, true);
    return ret;
  }

  public void swap(DeviceIllumination ar_rhs) {
    // Only native contents are exchanged; both wrappers keep their own handles and ownership
    // flags.
    CxFModulePINVOKE.DeviceIllumination_swap(swigCPtr, DeviceIllumination.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public DeviceIllumination(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_DeviceIllumination__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Loads from the named file; the overload below is the same without the debug-error handle.
  /// </summary>
  public DeviceIllumination(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_DeviceIllumination__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public DeviceIllumination(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_DeviceIllumination__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// a_memory_size gives the buffer length, e.g. a 120-character XML string with a_memory_size 120.
  /// </summary>
  public DeviceIllumination(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_DeviceIllumination__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public DeviceIllumination(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_DeviceIllumination__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public DeviceIllumination(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_DeviceIllumination__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public DeviceIllumination(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_DeviceIllumination__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The BSTR is copied into a managed string first and freed second. Freeing it first would read
  /// released memory, and not freeing it would leak it.
  /// </summary>
  public string get_CustomType() {
    IntPtr ptr = CxFModulePINVOKE.DeviceIllumination_get_CustomType(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  /// <summary>
  /// Returns the native status as elmx_error, and throws any exception native code left pending
  /// during the call.
  /// </summary>
  public elmx_error set_CustomType(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceIllumination_set_CustomType(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pairs with unset_CustomType, which clears the value this check reports.
  /// </summary>
  public bool isset_CustomType() {
    bool ret = CxFModulePINVOKE.DeviceIllumination_isset_CustomType(swigCPtr);
    return ret;
  }

  public void unset_CustomType() {
    CxFModulePINVOKE.DeviceIllumination_unset_CustomType(swigCPtr);
  }

  public string get_DeviceIllumination() {
    IntPtr ptr = CxFModulePINVOKE.DeviceIllumination_get_DeviceIllumination(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_DeviceIllumination(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceIllumination_set_DeviceIllumination(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Eenum_DeviceIllumination getenum_DeviceIllumination() {
    Eenum_DeviceIllumination ret = (Eenum_DeviceIllumination)CxFModulePINVOKE.DeviceIllumination_getenum_DeviceIllumination(swigCPtr);
    return ret;
  }

  public bool setenum_DeviceIllumination(Eenum_DeviceIllumination a_set) {
    // The enum travels as its int value, e.g. Flash as 5, and the bool is the native result.
    bool ret = CxFModulePINVOKE.DeviceIllumination_setenum_DeviceIllumination(swigCPtr, (int)a_set);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.DeviceIllumination_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Built with ownership false, so disposing the returned wrapper never deletes the native map; a
  /// zero pointer gives null.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.DeviceIllumination_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Callers must read the elmx_error result, because this overload performs no pending-exception
  /// check.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceIllumination_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceIllumination_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Writes through a native output-stream handle; unlike the file overloads, this one throws a
  /// pending native exception.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceIllumination_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceIllumination_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceIllumination_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Reads from a buffer of a_memory_size characters instead of a file.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceIllumination_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceIllumination_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// Reads from a c_any_info handle, and then throws any pending native exception.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceIllumination_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceIllumination_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the native state is affected; the wrapper's handle and ownership flag stay as they are.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.DeviceIllumination_reset(swigCPtr);
  }

}

}

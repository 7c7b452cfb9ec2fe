/*
 * Wraps a native Device object behind a HandleRef and forwards its member calls through
 * CxFModulePINVOKE. The public constructors and clone obtain a native object and mark it as owned,
 * so Dispose or the finalizer deletes it at most once. Each field has get, set, isset and unset
 * calls, and setters return an elmx_error status. marshal writes the current state out, and
 * unmarshal reads data back into this same instance. Some calls raise an exception left pending by
 * the native layer, while others return only the status code.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class Device : IDisposable {
  /// <summary>
  /// Pairs the native address with this wrapper. As a HandleRef it keeps the wrapper reachable for
  /// the length of each native call, so the finalizer cannot delete the object mid-call.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object. Dispose clears it before deleting, so
  /// the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer, and cMemoryOwn decides whether Dispose frees it. The public
  /// constructors and clone pass true.
  /// </summary>
  internal Device(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Extracts the handle to pass to native calls. A null Device becomes a zero handle instead of
  /// throwing, so a null argument reaches the native side as a null pointer.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Device obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~Device() {
    Dispose();
  }

  /// <summary>
  /// The lock stops Dispose and the finalizer from both deleting. The handle is zeroed even for
  /// non-owning wrappers, so later member calls on this instance pass a null pointer. A second call
  /// is harmless because the zero-handle check skips the delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_Device(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a blank native Device owned by this wrapper.
  /// </summary>
  public Device() : this(CxFModulePINVOKE.new_Device__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies ar_rhs into a new owned native object. By the time a pending native exception is raised
  /// here, the chained constructor has already stored the handle, so any object it built is still
  /// released by the finalizer.
  /// </summary>
  public Device(Device ar_rhs) : this(CxFModulePINVOKE.new_Device__SWIG_1(Device.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null when the native clone yields a zero pointer.
  /// </summary>
  public virtual Device clone() {
    global::System.IntPtr cPtr = CxFModulePINVOKE.Device_clone(swigCPtr);
    // A clone is wrapped as owning, so this wrapper frees it on disposal.
    Device ret = (cPtr == global::System.IntPtr.Zero) ? null : new Device(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Passes both handles to the native swap. The two wrappers keep their own handles and ownership
  /// flags.
  /// </summary>
  public void swap(Device ar_rhs) {
    CxFModulePINVOKE.Device_swap(swigCPtr, Device.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Every parsing constructor takes ap_error as a pointer wrapper, and a null wrapper becomes a
  /// zero pointer through getCPtr.
  /// </summary>
  public Device(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Device__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the reader and c_any_info overloads, the file-name and memory constructors never check
  /// for a pending native exception.
  /// </summary>
  public Device(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Device__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public Device(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Device__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// a_memory_size goes to the native call unchanged, and this wrapper never compares it with the
  /// length of ap_memory.
  /// </summary>
  public Device(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Device__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public Device(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Device__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Builds the object from a c_any_info, then raises any native exception left pending.
  /// </summary>
  public Device(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Device__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Device(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Device__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native getter returns a BSTR that this wrapper must release. It is copied into a managed
  /// string first and then freed, so the copy stays valid after FreeBSTR.
  /// </summary>
  public string get_Manufacturer() {
    IntPtr _strPtr = CxFModulePINVOKE.Device_get_Manufacturer(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(_strPtr);
    Marshal.FreeBSTR(_strPtr);
    return ret;
  }

  /// <summary>
  /// Casts the native status to elmx_error. If a native exception is pending, it is thrown instead
  /// and no status is returned.
  /// </summary>
  public elmx_error set_Manufacturer(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Device_set_Manufacturer(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports whether the field currently holds a value. unset_Manufacturer clears it.
  /// </summary>
  public bool isset_Manufacturer() {
    bool ret = CxFModulePINVOKE.Device_isset_Manufacturer(swigCPtr);
    return ret;
  }

  public void unset_Manufacturer() {
    CxFModulePINVOKE.Device_unset_Manufacturer(swigCPtr);
  }

  /// <summary>
  /// Follows the same copy-then-free BSTR pattern as get_Manufacturer.
  /// </summary>
  public string get_Model() {
    IntPtr _strPtr = CxFModulePINVOKE.Device_get_Model(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(_strPtr);
    Marshal.FreeBSTR(_strPtr);
    return ret;
  }

  public elmx_error set_Model(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Device_set_Model(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Model() {
    bool ret = CxFModulePINVOKE.Device_isset_Model(swigCPtr);
    return ret;
  }

  public void unset_Model() {
    CxFModulePINVOKE.Device_unset_Model(swigCPtr);
  }

  /// <summary>
  /// Follows the same copy-then-free BSTR pattern as get_Manufacturer.
  /// </summary>
  public string get_SerialNumber() {
    IntPtr _strPtr = CxFModulePINVOKE.Device_get_SerialNumber(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(_strPtr);
    Marshal.FreeBSTR(_strPtr);
    return ret;
  }

  public elmx_error set_SerialNumber(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Device_set_SerialNumber(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_SerialNumber() {
    bool ret = CxFModulePINVOKE.Device_isset_SerialNumber(swigCPtr);
    return ret;
  }

  public void unset_SerialNumber() {
    CxFModulePINVOKE.Device_unset_SerialNumber(swigCPtr);
  }

  /// <summary>
  /// Returns the field as text. getenum_DeviceClass returns the same field as the nested enum.
  /// </summary>
  public string get_DeviceClass() {
    IntPtr _strPtr = CxFModulePINVOKE.Device_get_DeviceClass(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(_strPtr);
    Marshal.FreeBSTR(_strPtr);
    return ret;
  }

  public elmx_error set_DeviceClass(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Device_set_DeviceClass(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Casts the native int straight to the enum. C# enum casts are unchecked, so a value outside 0
  /// to 3 still converts but matches no named member.
  /// </summary>
  public Eenum_DeviceClass getenum_DeviceClass() {
    Eenum_DeviceClass ret = (Eenum_DeviceClass)CxFModulePINVOKE.Device_getenum_DeviceClass(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Passes the enum's int value, for example 2 for EDeviceClass__DeviceClass_Scanning. It returns
  /// the native bool unchanged.
  /// </summary>
  public bool setenum_DeviceClass(Eenum_DeviceClass a_set) {
    bool ret = CxFModulePINVOKE.Device_setenum_DeviceClass(swigCPtr, (int)a_set);
    return ret;
  }

  public bool isset_DeviceClass() {
    bool ret = CxFModulePINVOKE.Device_isset_DeviceClass(swigCPtr);
    return ret;
  }

  public void unset_DeviceClass() {
    CxFModulePINVOKE.Device_unset_DeviceClass(swigCPtr);
  }

  /// <summary>
  /// Wraps the returned pointer as non-owning, so disposing the result only clears its handle and
  /// never frees the native object. Unlike clone, it does not turn a zero pointer into null.
  /// </summary>
  public DeviceFilterType get_DeviceFilter() {
    DeviceFilterType ret = new DeviceFilterType(CxFModulePINVOKE.Device_get_DeviceFilter__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Hands the handle of a to the native assignment and wraps the returned pointer as non-owning. A
  /// pending native exception is thrown before any wrapper is returned.
  /// </summary>
  public DeviceFilterType assign_DeviceFilter(DeviceFilterType a) {
    DeviceFilterType ret = new DeviceFilterType(CxFModulePINVOKE.Device_assign_DeviceFilter__SWIG_0(swigCPtr, DeviceFilterType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_DeviceFilter() {
    bool ret = CxFModulePINVOKE.Device_isset_DeviceFilter(swigCPtr);
    return ret;
  }

  public void unset_DeviceFilter() {
    CxFModulePINVOKE.Device_unset_DeviceFilter(swigCPtr);
  }

  /// <summary>
  /// Non-owning wrapper with no zero-pointer check, the same as get_DeviceFilter.
  /// </summary>
  public DeviceIllumination get_DeviceIllumination() {
    DeviceIllumination ret = new DeviceIllumination(CxFModulePINVOKE.Device_get_DeviceIllumination__SWIG_0(swigCPtr), false);
    return ret;
  }

  public DeviceIllumination assign_DeviceIllumination(DeviceIllumination a) {
    DeviceIllumination ret = new DeviceIllumination(CxFModulePINVOKE.Device_assign_DeviceIllumination__SWIG_0(swigCPtr, DeviceIllumination.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_DeviceIllumination() {
    bool ret = CxFModulePINVOKE.Device_isset_DeviceIllumination(swigCPtr);
    return ret;
  }

  public void unset_DeviceIllumination() {
    CxFModulePINVOKE.Device_unset_DeviceIllumination(swigCPtr);
  }

  public bool get_DevicePolarization() {
    bool ret = CxFModulePINVOKE.Device_get_DevicePolarization(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Unlike the string setters, this setter never checks for a pending exception.
  /// </summary>
  public elmx_error set_DevicePolarization(bool a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Device_set_DevicePolarization(swigCPtr, a);
    return ret;
  }

  public bool isset_DevicePolarization() {
    bool ret = CxFModulePINVOKE.Device_isset_DevicePolarization(swigCPtr);
    return ret;
  }

  public void unset_DevicePolarization() {
    CxFModulePINVOKE.Device_unset_DevicePolarization(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.Device_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static, so no instance handle is involved. A zero result gives null, and any other result is
  /// wrapped as non-owning, so disposing it frees nothing.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    global::System.IntPtr cPtr = CxFModulePINVOKE.Device_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Writes through the native marshal to the named file and returns its status. The file-name
  /// overloads never check for a pending exception.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Device_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Device_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// The stream overload is the only marshal variant that throws a pending native exception.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Device_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads into this existing instance instead of creating a new Device, so ownership and handle
  /// stay unchanged.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Device_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Device_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Reads from a string buffer, with a_memory_size forwarded as given.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Device_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Device_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// The c_any_info overloads, unlike the file and memory ones, throw a pending native exception.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Device_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Device_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the native reset on this instance's handle.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.Device_reset(swigCPtr);
  }

  /// <summary>
  /// Members take implicit values from 0 in declaration order, so EDeviceClass_unknown is 0 and
  /// EDeviceClass__DeviceClass_Other is 3. Reordering them changes the ints that getenum and
  /// setenum exchange with native code.
  /// </summary>
  public enum Eenum_DeviceClass {
    EDeviceClass_unknown,
    EDeviceClass__DeviceClass_Spot,
    EDeviceClass__DeviceClass_Scanning,
    EDeviceClass__DeviceClass_Other
  }

}

}

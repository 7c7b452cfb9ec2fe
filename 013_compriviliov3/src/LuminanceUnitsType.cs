/*
 * Wraps a native luminance-units object behind a handle and forwards every operation to
 * CxFModulePINVOKE. Callers can build the object empty, as a copy, or from an XML reader, a file,
 * a memory string or an any-info value. They can then read or set it as text or as an enum and
 * write it out or read it back. The wrapper keeps the native pointer plus an ownership flag, and
 * Dispose or the finalizer frees the native object only when that flag is set. Parse and write
 * results come back as elmx_error values, while some calls also rethrow a pending exception left
 * by the native side.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class LuminanceUnitsType : IDisposable {
  /// <summary>
  /// Native pointer for this object; it is replaced with a zero handle once disposed, so later
  /// native calls receive IntPtr.Zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; wrappers made with false, as in ns_map,
  /// never delete it.
  /// </summary>
  protected bool swigCMemOwn;

  internal LuminanceUnitsType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so passing null into a native call sends a null pointer
  /// instead of throwing here.
  /// </summary>
  internal static HandleRef getCPtr(LuminanceUnitsType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LuminanceUnitsType() {
    Dispose();
  }

  /// <summary>
  /// The lock plus the zero-handle check make repeated Dispose calls harmless: the second call
  /// finds IntPtr.Zero and skips the delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so no path through this method can free the
          // same native object twice.
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_LuminanceUnitsType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not a pointer was held, so a disposed wrapper is never finalized again.
      GC.SuppressFinalize(this);
    }
  }

  public LuminanceUnitsType() : this(CxFModulePINVOKE.new_LuminanceUnitsType__SWIG_0(), true) {
  }

  public LuminanceUnitsType(LuminanceUnitsType ar_rhs) : this(CxFModulePINVOKE.new_LuminanceUnitsType__SWIG_1(LuminanceUnitsType.getCPtr(ar_rhs)), true) {
    // Copy construction can report failure only through the pending-exception slot, which is
    // checked and rethrown once the native call returns.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual LuminanceUnitsType clone() {
    IntPtr cPtr = CxFModulePINVOKE.LuminanceUnitsType_clone(swigCPtr);
    // A zero pointer from the native clone becomes null. Any other result is wrapped as owning, so
    // disposing the clone frees its own native copy.
    LuminanceUnitsType ret = (cPtr == IntPtr.Zero) ? null : new LuminanceUnitsType(cPtr, true);
    return ret;
  }

  public void swap(LuminanceUnitsType ar_rhs) {
    CxFModulePINVOKE.LuminanceUnitsType_swap(swigCPtr, LuminanceUnitsType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public LuminanceUnitsType(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_LuminanceUnitsType__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public LuminanceUnitsType(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_LuminanceUnitsType__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public LuminanceUnitsType(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_LuminanceUnitsType__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public LuminanceUnitsType(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_LuminanceUnitsType__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public LuminanceUnitsType(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_LuminanceUnitsType__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public LuminanceUnitsType(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_LuminanceUnitsType__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public LuminanceUnitsType(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_LuminanceUnitsType__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_LuminanceUnitsType() {
    IntPtr cPtr = CxFModulePINVOKE.LuminanceUnitsType_get_LuminanceUnitsType(swigCPtr);
    // The native getter returns a BSTR. It is copied into a managed string first and only then
    // freed, so the string stays valid after FreeBSTR.
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
     return ret;
  }

  public elmx_error set_LuminanceUnitsType(string a) {
    // The native result is an integer cast to elmx_error, and the exception check runs before that
    // value is handed back.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.LuminanceUnitsType_set_LuminanceUnitsType(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Eenum_LuminanceUnitsType getenum_LuminanceUnitsType() {
    Eenum_LuminanceUnitsType ret = (Eenum_LuminanceUnitsType)CxFModulePINVOKE.LuminanceUnitsType_getenum_LuminanceUnitsType(swigCPtr);
    return ret;
  }

  public bool setenum_LuminanceUnitsType(Eenum_LuminanceUnitsType a_set) {
    // The enum crosses as its int value, so member order fixes the numbers: unknown is 0, _fL is 2
    // and _cd_slash_m2 is 4.
    bool ret = CxFModulePINVOKE.LuminanceUnitsType_setenum_LuminanceUnitsType(swigCPtr, (int)a_set);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.LuminanceUnitsType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.LuminanceUnitsType_ns_map();
    // The map wrapper is created with ownership false, so disposing it leaves the native map in
    // place.
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Overloads taking s_debug_error pass its handle too; a null s_debug_error reaches the native
  /// side as a zero pointer through getCPtr.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.LuminanceUnitsType_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.LuminanceUnitsType_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.LuminanceUnitsType_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.LuminanceUnitsType_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.LuminanceUnitsType_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// The memory overloads pass the text together with a separate length, a_memory_size, which the
  /// caller supplies alongside the string.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.LuminanceUnitsType_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.LuminanceUnitsType_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// The any-info overloads are the ones here that also check for a pending native exception,
  /// besides returning an elmx_error.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.LuminanceUnitsType_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.LuminanceUnitsType_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.LuminanceUnitsType_reset(swigCPtr);
  }

  /// <summary>
  /// Values returned by getenum_LuminanceUnitsType. ELuminanceUnitsType_unknown is member 0, so a
  /// native result of 0 maps to it.
  /// </summary>
  public enum Eenum_LuminanceUnitsType {
    ELuminanceUnitsType_unknown,
    ELuminanceUnitsType__normalized,
    ELuminanceUnitsType__fL,
    ELuminanceUnitsType__cd_slash_ft2,
    ELuminanceUnitsType__cd_slash_m2
  }

}

}

/*
 * Wraps one native object that holds three strings, six optional double values and three optional
 * nested records, and forwards every operation to CxFModulePINVOKE. An instance is built empty,
 * copied, or parsed from a reader, file, memory buffer or c_any_info. It can later be refilled in
 * place by unmarshal or written out by marshal. Each double follows the same get, set, isset and
 * unset pattern, while the nested dEcmc, dE94 and dE2000 records are read through non-owning
 * wrappers and replaced with assign. The native object is freed by Dispose or the finalizer only
 * when the wrapper owns it.
 */
namespace com.privilio.v3
{
using System;
using System.Runtime.InteropServices;

public class DeltaCIELab : IDisposable {
  /// <summary>
  /// Holds the native pointer together with this wrapper, so the wrapper cannot be collected during
  /// a native call that uses it. Dispose replaces it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper created the native object and must delete it. Wrappers returned by
  /// getters and assign hold false and never free what they point at.
  /// </summary>
  protected bool swigCMemOwn;

  internal DeltaCIELab(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, which is how the copy constructor, swap and the setters
  /// that take wrappers receive a missing argument.
  /// </summary>
  internal static HandleRef getCPtr(DeltaCIELab obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Reached only for wrappers that were never disposed. It runs the same Dispose path, so owning
  /// wrappers still free their object.
  /// </summary>
  ~DeltaCIELab() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock on the instance keeps two Dispose calls from both seeing a live handle and deleting
    // twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so a repeat call cannot free the object again.
          // A wrapper made by a getter with false skips straight to zeroing the handle.
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_DeltaCIELab(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Suppressing finalization after cleanup stops the finalizer from running Dispose a second
      // time.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates an empty native object, owned by this wrapper.
  /// </summary>
  public DeltaCIELab() : this(CxFModulePINVOKE.new_DeltaCIELab__SWIG_0(), true) {
  }

  /// <summary>
  /// Makes a native copy of ar_rhs, owned by the new wrapper. The pending check runs after the
  /// chained constructor, so if it throws, the owning wrapper already exists and its finalizer
  /// still frees the copy.
  /// </summary>
  public DeltaCIELab(DeltaCIELab ar_rhs) : this(CxFModulePINVOKE.new_DeltaCIELab__SWIG_1(DeltaCIELab.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The wrapper is created with ownership true, so disposing it frees the clone. A zero
  /// pointer gives null.
  /// </summary>
  public virtual DeltaCIELab clone() {
    IntPtr cPtr = CxFModulePINVOKE.DeltaCIELab_clone(swigCPtr);
    DeltaCIELab ret = (cPtr == IntPtr.Zero) ? null : new DeltaCIELab(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Passes both handles to the native swap. The wrappers' own pointers and ownership flags are not
  /// changed here, and a pending native exception is rethrown.
  /// </summary>
  new public void swap(DeltaCIELab ar_rhs) {
    CxFModulePINVOKE.DeltaCIELab_swap(swigCPtr, DeltaCIELab.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the object from ar_reader and rethrows any exception the native read left pending.
  /// </summary>
  public DeltaCIELab(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_DeltaCIELab__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The file and memory constructors pass ap_error and the optional ap_debug_error through and
  /// skip the pending check.
  /// </summary>
  public DeltaCIELab(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_DeltaCIELab__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public DeltaCIELab(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_DeltaCIELab__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// The buffer is a managed string plus a_memory_size, and both are handed to native code
  /// unchanged.
  /// </summary>
  public DeltaCIELab(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_DeltaCIELab__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public DeltaCIELab(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_DeltaCIELab__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Parses from ar_any_info and, unlike the file and memory forms, throws a pending native
  /// exception.
  /// </summary>
  public DeltaCIELab(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_DeltaCIELab__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public DeltaCIELab(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_DeltaCIELab__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_Name() {
    IntPtr cPtr = CxFModulePINVOKE.DeltaCIELab_get_Name(swigCPtr);
    // Follows the same BSTR pattern as the other string getters: copy into a managed string, then
    // free the native BSTR, so no native memory outlives the call.
    global::System.String ret = Marshal.PtrToStringBSTR(cPtr);
		Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_Name(string a) {
    // Returns the native code cast to elmx_error, but throws instead if the native setter left an
    // exception pending.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeltaCIELab_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name is optional: isset_Name reports whether it is present and unset_Name clears it.
  /// ColorSpecification and StandardRef have no such pair.
  /// </summary>
  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.DeltaCIELab_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.DeltaCIELab_unset_Name(swigCPtr);
  }

  public string get_ColorSpecification() {
    IntPtr cPtr = CxFModulePINVOKE.DeltaCIELab_get_ColorSpecification(swigCPtr);
    global::System.String ret = Marshal.PtrToStringBSTR(cPtr);
		Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_ColorSpecification(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeltaCIELab_set_ColorSpecification(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Another string field, read with the same copy-then-free order as get_Name.
  /// </summary>
  public string get_StandardRef() {
    IntPtr cPtr = CxFModulePINVOKE.DeltaCIELab_get_StandardRef(swigCPtr);
    global::System.String ret = Marshal.PtrToStringBSTR(cPtr);
		Marshal.FreeBSTR(cPtr);
    return ret;
  }

  /// <summary>
  /// Same pattern as set_Name, including the pending check.
  /// </summary>
  public elmx_error set_StandardRef(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeltaCIELab_set_StandardRef(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double get_dL() {
    // Returns the native double as it is. Check isset_dL as well, because the getter's return
    // value alone does not show whether a value was set.
    double ret = CxFModulePINVOKE.DeltaCIELab_get_dL(swigCPtr);
    return ret;
  }

  public elmx_error set_dL(double a) {
    // Unlike the string setters, the double setters only return the code and never check the
    // pending slot.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeltaCIELab_set_dL(swigCPtr, a);
    return ret;
  }

  public bool isset_dL() {
    bool ret = CxFModulePINVOKE.DeltaCIELab_isset_dL(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Native unset with no code returned.
  /// </summary>
  public void unset_dL() {
    CxFModulePINVOKE.DeltaCIELab_unset_dL(swigCPtr);
  }

  /// <summary>
  /// dA, dB, dC, dH and dE below follow the same get, set, isset and unset pattern as dL.
  /// </summary>
  public double get_dA() {
    double ret = CxFModulePINVOKE.DeltaCIELab_get_dA(swigCPtr);
    return ret;
  }

  public elmx_error set_dA(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeltaCIELab_set_dA(swigCPtr, a);
    return ret;
  }

  public bool isset_dA() {
    bool ret = CxFModulePINVOKE.DeltaCIELab_isset_dA(swigCPtr);
    return ret;
  }

  public void unset_dA() {
    CxFModulePINVOKE.DeltaCIELab_unset_dA(swigCPtr);
  }

  public double get_dB() {
    double ret = CxFModulePINVOKE.DeltaCIELab_get_dB(swigCPtr);
    return ret;
  }

  public elmx_error set_dB(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeltaCIELab_set_dB(swigCPtr, a);
    return ret;
  }

  public bool isset_dB() {
    bool ret = CxFModulePINVOKE.DeltaCIELab_isset_dB(swigCPtr);
    return ret;
  }

  public void unset_dB() {
    CxFModulePINVOKE.DeltaCIELab_unset_dB(swigCPtr);
  }

  public double get_dC() {
    double ret = CxFModulePINVOKE.DeltaCIELab_get_dC(swigCPtr);
    return ret;
  }

  public elmx_error set_dC(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeltaCIELab_set_dC(swigCPtr, a);
    return ret;
  }

  public bool isset_dC() {
    bool ret = CxFModulePINVOKE.DeltaCIELab_isset_dC(swigCPtr);
    return ret;
  }

  public void unset_dC() {
    CxFModulePINVOKE.DeltaCIELab_unset_dC(swigCPtr);
  }

  public double get_dH() {
    double ret = CxFModulePINVOKE.DeltaCIELab_get_dH(swigCPtr);
    return ret;
  }

  public elmx_error set_dH(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeltaCIELab_set_dH(swigCPtr, a);
    return ret;
  }

  public bool isset_dH() {
    bool ret = CxFModulePINVOKE.DeltaCIELab_isset_dH(swigCPtr);
    return ret;
  }

  public void unset_dH() {
    CxFModulePINVOKE.DeltaCIELab_unset_dH(swigCPtr);
  }

  public double get_dE() {
    double ret = CxFModulePINVOKE.DeltaCIELab_get_dE(swigCPtr);
    return ret;
  }

  public elmx_error set_dE(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeltaCIELab_set_dE(swigCPtr, a);
    return ret;
  }

  public bool isset_dE() {
    bool ret = CxFModulePINVOKE.DeltaCIELab_isset_dE(swigCPtr);
    return ret;
  }

  public void unset_dE() {
    CxFModulePINVOKE.DeltaCIELab_unset_dE(swigCPtr);
  }

  /// <summary>
  /// Wraps the nested record without ownership, so disposing the result frees nothing on the native
  /// side.
  /// </summary>
  public DEcmcType get_dEcmc() {
    DEcmcType ret = new DEcmcType(CxFModulePINVOKE.DeltaCIELab_get_dEcmc__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Hands the handle of a to the native assign and wraps the returned pointer without ownership; a
  /// stays owned by its caller. A pending native exception is thrown before the result is returned.
  /// </summary>
  public DEcmcType assign_dEcmc(DEcmcType a) {
    DEcmcType ret = new DEcmcType(CxFModulePINVOKE.DeltaCIELab_assign_dEcmc__SWIG_0(swigCPtr, DEcmcType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Presence check for the nested record, paired with unset_dEcmc.
  /// </summary>
  public bool isset_dEcmc() {
    bool ret = CxFModulePINVOKE.DeltaCIELab_isset_dEcmc(swigCPtr);
    return ret;
  }

  public void unset_dEcmc() {
    CxFModulePINVOKE.DeltaCIELab_unset_dEcmc(swigCPtr);
  }

  /// <summary>
  /// dE94 repeats the dEcmc pattern of get, assign, isset and unset with its own type.
  /// </summary>
  public DE94Type get_dE94() {
    DE94Type ret = new DE94Type(CxFModulePINVOKE.DeltaCIELab_get_dE94__SWIG_0(swigCPtr), false);
    return ret;
  }

  public DE94Type assign_dE94(DE94Type a) {
    DE94Type ret = new DE94Type(CxFModulePINVOKE.DeltaCIELab_assign_dE94__SWIG_0(swigCPtr, DE94Type.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_dE94() {
    bool ret = CxFModulePINVOKE.DeltaCIELab_isset_dE94(swigCPtr);
    return ret;
  }

  public void unset_dE94() {
    CxFModulePINVOKE.DeltaCIELab_unset_dE94(swigCPtr);
  }

  /// <summary>
  /// dE2000 repeats the same pattern once more, again with non-owning wrappers.
  /// </summary>
  public DE2000Type get_dE2000() {
    DE2000Type ret = new DE2000Type(CxFModulePINVOKE.DeltaCIELab_get_dE2000__SWIG_0(swigCPtr), false);
    return ret;
  }

  public DE2000Type assign_dE2000(DE2000Type a) {
    DE2000Type ret = new DE2000Type(CxFModulePINVOKE.DeltaCIELab_assign_dE2000__SWIG_0(swigCPtr, DE2000Type.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_dE2000() {
    bool ret = CxFModulePINVOKE.DeltaCIELab_isset_dE2000(swigCPtr);
    return ret;
  }

  public void unset_dE2000() {
    CxFModulePINVOKE.DeltaCIELab_unset_dE2000(swigCPtr);
  }

  /// <summary>
  /// Returns the native occurrence check as it is, with no pending check.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.DeltaCIELab_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// This is static and needs no instance. The returned map is never owned by the wrapper, and a
  /// zero pointer gives null.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.DeltaCIELab_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Writes to ac_file_name and returns only the code. The two file overloads differ only in
  /// whether ap_debug_error is passed.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeltaCIELab_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeltaCIELab_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Writes to ar_sos and, unlike the file forms, checks the pending slot.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeltaCIELab_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads from a file into this existing object rather than creating a new one, and returns the
  /// native code.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeltaCIELab_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeltaCIELab_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeltaCIELab_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  /// <summary>
  /// Memory form without debug output, taking the string and size as the constructors do.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeltaCIELab_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// Only the c_any_info forms of unmarshal check the pending slot.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeltaCIELab_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DeltaCIELab_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native reset with no code and no pending check.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.DeltaCIELab_reset(swigCPtr);
  }

}

}

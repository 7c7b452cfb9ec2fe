/*
 * Wraps a native gloss record with an optional Method string and a Gloss number. It is read from
 * or written to XML files, memory buffers, streams or any-info values through CxFModulePINVOKE.
 * Each public constructor creates or parses a native object and marks the wrapper as its owner.
 * Dispose, or the finalizer if Dispose is skipped, deletes that object once. Method has separate
 * isset_ and unset_ calls, while Gloss is a plain double. Read and write calls return the native
 * result as elmx_error, and some also rethrow a native error recorded during the call.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class Gloss : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True for wrappers made by the public constructors or clone. Dispose clears it before deleting,
  /// so the native object is freed at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// HandleRef keeps this wrapper reachable for the duration of each native call that receives the
  /// handle.
  /// </summary>
  internal Gloss(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Gloss obj) {
    // A null Gloss becomes a zero handle, so copy and swap pass IntPtr.Zero instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Gloss() {
    Dispose();
  }

  /// <summary>
  /// Under the lock, an owning instance deletes its native object and then zeroes the handle; a
  /// non-owning instance only zeroes the handle. A second call finds a zero handle and only
  /// suppresses finalization again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_Gloss(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Gloss() : this(CxFModulePINVOKE.new_Gloss__SWIG_0(), true) {
  }

  public Gloss(Gloss ar_rhs) : this(CxFModulePINVOKE.new_Gloss__SWIG_1(Gloss.getCPtr(ar_rhs)), true) {
    // Rethrows any native exception recorded while copying ar_rhs.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual Gloss clone() {
    IntPtr cPtr = CxFModulePINVOKE.Gloss_clone(swigCPtr);
    // The clone is wrapped with ownership true, so disposing the returned object frees its
    // native memory.
    Gloss ret = (cPtr == IntPtr.Zero) ? null : new Gloss(cPtr, true);
    return ret;
  }

  public void swap(Gloss ar_rhs) {
    CxFModulePINVOKE.Gloss_swap(swigCPtr, Gloss.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Gloss(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Gloss__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This constructor and the other file-name and memory ones do not check for a pending native
  /// exception. The reader and any-info constructors do.
  /// </summary>
  public Gloss(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Gloss__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public Gloss(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Gloss__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public Gloss(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Gloss__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public Gloss(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Gloss__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public Gloss(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Gloss__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Gloss(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Gloss__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_Method() {
    IntPtr ptr = CxFModulePINVOKE.Gloss_get_Method(swigCPtr);
    // The BSTR is copied into a managed string before FreeBSTR releases it, so this method takes
    // over freeing the buffer on every call.
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_Method(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Gloss_set_Method(swigCPtr, a);
    // A native error recorded while setting Method is rethrown here. Otherwise the returned code
    // reports the outcome.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Presence of Method is queried separately from reading its value with get_Method.
  /// </summary>
  public bool isset_Method() {
    bool ret = CxFModulePINVOKE.Gloss_isset_Method(swigCPtr);
    return ret;
  }

  public void unset_Method() {
    CxFModulePINVOKE.Gloss_unset_Method(swigCPtr);
  }

  public double get_Gloss() {
    double ret = CxFModulePINVOKE.Gloss_get_Gloss(swigCPtr);
    return ret;
  }

  /// <summary>
  /// No pending-exception check follows this call, unlike set_Method, so the returned code is the
  /// only report of failure.
  /// </summary>
  public elmx_error set_Gloss(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Gloss_set_Gloss(swigCPtr, a);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.Gloss_is_occurs_ok(swigCPtr);
    return ret;
  }

  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.Gloss_ns_map();
    // Wrapped with ownership false, so disposing the returned map never frees native memory. A
    // zero pointer gives null.
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Gloss_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Gloss_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    // Only the stream overload of marshal and the any-info overloads of unmarshal check for and
    // rethrow a pending native exception. The file-name and memory overloads return the code
    // alone.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Gloss_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Gloss_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Gloss_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Gloss_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Gloss_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Gloss_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Gloss_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void reset() {
    // Calls the native reset on this object. The handle and ownership flag are left unchanged.
    CxFModulePINVOKE.Gloss_reset(swigCPtr);
  }
}

}

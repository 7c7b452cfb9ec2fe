/*
 * Wraps a native SubstrateType object through CxFModulePINVOKE, using the same ownership scheme as
 * SerialNumber: an owning wrapper deletes its native object at most once, from Dispose or the
 * finalizer. Besides construction, copying, cloning, swapping and marshalling, it exposes two
 * string values, OtherType and SubstrateType. OtherType can be read, set, tested and cleared.
 * SubstrateType can also be read and written through the nested Eenum_SubstrateType, whose integer
 * value crosses the native boundary unchanged. Strings come back from native code as BSTRs, which
 * this wrapper copies into managed strings and then frees.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class SubstrateType : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper alive until each platform call returns, so the finalizer cannot
  /// delete the native object in the middle of a call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native object or merely drops the pointer.
  /// </summary>
  protected bool swigCMemOwn;

  internal SubstrateType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null wrapper to a zero handle, so native code receives a null pointer and no
  /// NullReferenceException is raised here.
  /// </summary>
  internal static HandleRef getCPtr(SubstrateType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SubstrateType() {
    Dispose();
  }

  /// <summary>
  /// Locked so that user code and the finalizer cannot both delete. Clearing the flag before
  /// delete_SubstrateType and zeroing the handle afterwards makes every later call a no-op.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_SubstrateType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Suppresses finalization even when the handle was already zero, so the finalizer never runs
      // after Dispose.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The wrapper owns the native object it creates here.
  /// </summary>
  public SubstrateType() : this(CxFModulePINVOKE.new_SubstrateType__SWIG_0(), true) {
  }

  public SubstrateType(SubstrateType ar_rhs) : this(CxFModulePINVOKE.new_SubstrateType__SWIG_1(SubstrateType.getCPtr(ar_rhs)), true) {
    // Native errors during the copy are parked as a pending exception; this check rethrows it on
    // the managed side.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual SubstrateType clone() {
    IntPtr cPtr = CxFModulePINVOKE.SubstrateType_clone(swigCPtr);
    // Returns null for a zero pointer, otherwise an owning wrapper around an independent native
    // copy.
    SubstrateType ret = (cPtr == IntPtr.Zero) ? null : new SubstrateType(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Only the native contents move; handles and ownership flags stay with their wrappers.
  /// </summary>
  public void swap(SubstrateType ar_rhs) {
    CxFModulePINVOKE.SubstrateType_swap(swigCPtr, SubstrateType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The reader and c_any_info constructors check for a pending exception; the file-name and memory
  /// constructors below do not.
  /// </summary>
  public SubstrateType(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_SubstrateType__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SubstrateType(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_SubstrateType__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public SubstrateType(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_SubstrateType__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public SubstrateType(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_SubstrateType__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public SubstrateType(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_SubstrateType__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public SubstrateType(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_SubstrateType__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SubstrateType(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_SubstrateType__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_OtherType() {
    // The native getter returns a BSTR that this wrapper must free. It is copied into a managed
    // string before FreeBSTR, because freeing first would leave PtrToStringBSTR reading released
    // memory. Skipping the free would leak one allocation per call.
    IntPtr tmpVal = CxFModulePINVOKE.SubstrateType_get_OtherType(swigCPtr);
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(tmpVal);
    System.Runtime.InteropServices.Marshal.FreeBSTR(tmpVal);
    return ret;
  }

  /// <summary>
  /// Returns the native status as an elmx_error, but a pending exception is thrown first if one was
  /// raised.
  /// </summary>
  public elmx_error set_OtherType(string aVal) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateType_set_OtherType(swigCPtr, aVal);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pairs with unset_OtherType, which returns nothing and checks no pending exception.
  /// </summary>
  public bool isset_OtherType() {
    bool ret = CxFModulePINVOKE.SubstrateType_isset_OtherType(swigCPtr);
    return ret;
  }

  public void unset_OtherType() {
    CxFModulePINVOKE.SubstrateType_unset_OtherType(swigCPtr);
  }

  /// <summary>
  /// Same BSTR pattern as get_OtherType: copy to a managed string first, then free the native
  /// string.
  /// </summary>
  public string get_SubstrateType() {
    IntPtr tmpVal = CxFModulePINVOKE.SubstrateType_get_SubstrateType(swigCPtr);
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(tmpVal);
    System.Runtime.InteropServices.Marshal.FreeBSTR(tmpVal);
    return ret;
  }

  public elmx_error set_SubstrateType(string aVal) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateType_set_SubstrateType(swigCPtr, aVal);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native integer is cast to the enum without a range check, so a value outside 0 to 11
  /// yields an unnamed Eenum_SubstrateType instead of an exception.
  /// </summary>
  public Eenum_SubstrateType getenum_SubstrateType() {
    Eenum_SubstrateType ret = (Eenum_SubstrateType)CxFModulePINVOKE.SubstrateType_getenum_SubstrateType(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The member is passed as its integer position; ESubstrateType__Metal, for example, goes across
  /// as 3. The bool comes back from native code with no pending-exception check.
  /// </summary>
  public bool setenum_SubstrateType(Eenum_SubstrateType a_set) {
    bool ret = CxFModulePINVOKE.SubstrateType_setenum_SubstrateType(swigCPtr, (int)a_set);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.SubstrateType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.SubstrateType_ns_map();
    // Ownership false: disposing this wrapper leaves the native map untouched.
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    // Casts the native integer to elmx_error and does not check for a pending exception.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateType_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateType_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// The only marshal overload that rethrows a pending native exception before returning.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateType_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateType_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateType_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Memory overloads take the string and a separate size and, like the file-name overloads, return
  /// the status without a pending-exception check.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateType_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateType_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateType_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both c_any_info overloads throw any pending native exception before returning the status.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateType_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls the native reset with no status returned and no exception check.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.SubstrateType_reset(swigCPtr);
  }

  /// <summary>
  /// Members take implicit values from 0 (ESubstrateType_unknown) to 11 (ESubstrateType__Other).
  /// getenum and setenum pass these integers across unchanged, so inserting or reordering a member
  /// shifts every later value and changes what each name means to the native side.
  /// </summary>
  public enum Eenum_SubstrateType {
    ESubstrateType_unknown,
    ESubstrateType__Film,
    ESubstrateType__Leather,
    ESubstrateType__Metal,
    ESubstrateType__Paint,
    ESubstrateType__Paper,
    ESubstrateType__Plastic,
    ESubstrateType__Textile,
    ESubstrateType__Tile,
    ESubstrateType__Vinyl,
    ESubstrateType__Wood,
    ESubstrateType__Other
  }

}

}

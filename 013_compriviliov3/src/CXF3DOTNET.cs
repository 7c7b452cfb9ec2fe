/*
 * Wraps four unmanaged objects (FinishType, FileInformation, c_pattern and c_duration) in
 * disposable classes. Each class holds a HandleRef to its object and a flag saying whether the
 * wrapper owns it. Every member forwards to a CxFModulePINVOKE entry point with that handle as the
 * first argument, and every public constructor takes its pointer from a CxFModulePINVOKE factory
 * and claims ownership. Some calls then check CxFModulePINVOKE.SWIGPendingException.Pending and
 * rethrow the stored exception, so an error raised during the call reaches managed code. Dispose,
 * called directly or from the finalizer, calls the matching delete entry point only for owned
 * handles and then zeroes the handle, so a later Dispose never deletes again.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds one FinishType object by handle. Its string values come back as BSTRs that each getter
/// converts and frees, and its setters report an elmx_error status.
/// </summary>
public class FinishType : IDisposable {
  /// <summary>
  /// Zero after Dispose, and every member passes this handle on. The HandleRef keeps this wrapper
  /// reachable for the length of each call, so the finalizer cannot run in the middle of one.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Used by clone and by other wrappers. With cMemoryOwn false, Dispose only drops the handle and
  /// never calls delete.
  /// </summary>
  internal FinishType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets a null wrapper be passed as a zero handle, which the copy constructor and swap rely on. A
  /// null argument therefore reaches the native side as a null pointer instead of throwing here.
  /// </summary>
  internal static HandleRef getCPtr(FinishType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
#pragma warning disable 414
  /// <summary>
  /// True only while this wrapper must delete the object. Dispose clears it before calling delete,
  /// so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Runs Dispose for a wrapper that was never disposed, so an owned object is still deleted, but
  /// on the finalizer thread and at a time the caller does not control.
  /// </summary>
  ~FinishType() {
    Dispose();		
  }

  public virtual void Dispose() {
    // The lock serializes Dispose calls on different threads, so clearing the flag, deleting and
    // zeroing the handle happen as one step.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_FinishType(swigCPtr);
        }
        // Zeroed for owned and borrowed handles alike, so later Dispose calls skip the delete.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every path, including when the handle was already zero, so the finalizer never
      // runs after an explicit Dispose.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Builds a new FinishType and takes ownership of it.
  /// </summary>
  public FinishType() : this(CxFModulePINVOKE.new_FinishType__SWIG_0(), true) {
  }

  /// <summary>
  /// The copy is a separate object owned by the new wrapper. A null ar_rhs passes a zero handle.
  /// </summary>
  public FinishType(FinishType ar_rhs) : this(CxFModulePINVOKE.new_FinishType__SWIG_1(FinishType.getCPtr(ar_rhs)), true) {
    // The check runs after the wrapper is built. If it throws, the owned handle is left for the
    // finalizer to delete.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null rather than a wrapper around a zero pointer.
  /// </summary>
  public virtual FinishType clone() {
    IntPtr cPtr = CxFModulePINVOKE.FinishType_clone(swigCPtr);
    // The native copy is wrapped with ownership true, so disposing the returned object, or its
    // finalizer, deletes it.
    FinishType ret = (cPtr == IntPtr.Zero) ? null : new FinishType(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Neither wrapper's handle nor its ownership flag is touched here, so each wrapper still deletes
  /// the same pointer it held before.
  /// </summary>
  public void swap(FinishType ar_rhs) {
    CxFModulePINVOKE.FinishType_swap(swigCPtr, FinishType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A constructor cannot return elmx_error, so these overloads pass an ap_error handle to the
  /// native factory along with the input.
  /// </summary>
  public FinishType(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_FinishType__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overload and the next three (file name and memory) have no pending-exception check,
  /// unlike the reader and c_any_info overloads.
  /// </summary>
  public FinishType(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_FinishType__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public FinishType(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_FinishType__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// ap_memory is handed over as a managed string, with its size as a separate uint.
  /// </summary>
  public FinishType(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_FinishType__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public FinishType(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_FinishType__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// The c_any_info overloads, with and without ap_debug_error, both rethrow a pending exception.
  /// </summary>
  public FinishType(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_FinishType__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public FinishType(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_FinishType__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the value as a BSTR, copies it into a managed string and frees the BSTR at once, so the
  /// caller holds only the managed copy.
  /// </summary>
  public string get_OtherType() {
    IntPtr pRet = CxFModulePINVOKE.FinishType_get_OtherType(swigCPtr);
    String ret = Marshal.PtrToStringBSTR(pRet); Marshal.FreeBSTR(pRet);
    return ret;
  }

  /// <summary>
  /// Returns the native status cast to elmx_error. If an exception is pending, it is thrown instead
  /// of returning the status.
  /// </summary>
  public elmx_error set_OtherType(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FinishType_set_OtherType(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// isset and unset form a pair that tracks whether OtherType is present. unset returns no status.
  /// </summary>
  public bool isset_OtherType() {
    bool ret = CxFModulePINVOKE.FinishType_isset_OtherType(swigCPtr);
    return ret;
  }

  public void unset_OtherType() {
    CxFModulePINVOKE.FinishType_unset_OtherType(swigCPtr);
  }

  /// <summary>
  /// Uses the same BSTR copy-and-free path as get_OtherType.
  /// </summary>
  public string get_FinishType() {
    IntPtr pRet = CxFModulePINVOKE.FinishType_get_FinishType(swigCPtr);
    String ret = Marshal.PtrToStringBSTR(pRet); Marshal.FreeBSTR(pRet);
    return ret;
  }

  public elmx_error set_FinishType(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FinishType_set_FinishType(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Casts the native int to Eenum_FinishType, so the native numbering must match the enum's
  /// declaration order.
  /// </summary>
  public FinishType.Eenum_FinishType getenum_FinishType() {
    FinishType.Eenum_FinishType ret = (FinishType.Eenum_FinishType)CxFModulePINVOKE.FinishType_getenum_FinishType(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Sends the enum as its int value. Returns a bool rather than elmx_error and has no pending
  /// check.
  /// </summary>
  public bool setenum_FinishType(FinishType.Eenum_FinishType a_set) {
    bool ret = CxFModulePINVOKE.FinishType_setenum_FinishType(swigCPtr, (int)a_set);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.FinishType_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The returned wrapper is created without ownership, so disposing it never deletes the map.
  /// Returns null when the native pointer is zero.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.FinishType_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The marshal overloads write this object to a file name or an ostream handle. Only the ostream
  /// overload checks for a pending exception.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FinishType_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FinishType_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// A null ar_sos becomes a zero handle through getCPtr.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FinishType_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The unmarshal overloads read into this existing object from a file, a memory string or
  /// c_any_info and return the status. Only the two c_any_info overloads check for a pending
  /// exception.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FinishType_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FinishType_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FinishType_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FinishType_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FinishType_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FinishType_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.FinishType_reset(swigCPtr);
  }

  /// <summary>
  /// Declaration order fixes the int values: EFinishType_unknown is 0, Coated is 1, and so on up to
  /// EFinishType__Other at 7. getenum_FinishType and setenum_FinishType both rely on these values.
  /// </summary>
  public enum Eenum_FinishType {
    EFinishType_unknown,
    EFinishType__Coated,
    EFinishType__Uncoated,
    EFinishType__Matte,
    EFinishType__Polished,
    EFinishType__Glossy,
    EFinishType__Satin,
    EFinishType__Other
  }
}
}
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds one FileInformation object by handle, with presence-tracked Creator, CreationDate,
/// Description and Comment values and an indexed list of Tag entries.
/// </summary>
public class FileInformation : IDisposable {
  private HandleRef swigCPtr;
  internal FileInformation(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FileInformation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
#pragma warning disable 414
  protected bool swigCMemOwn;

  ~FileInformation() {
    Dispose();		
  }

  public virtual void Dispose() {
    // Uses the same locked, once-only release as FinishType.Dispose.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_FileInformation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called even when the handle was already zero.
      GC.SuppressFinalize(this);
    }
  }

  public FileInformation() : this(CxFModulePINVOKE.new_FileInformation__SWIG_0(), true) {
  }

  /// <summary>
  /// The copy gets its own owned native object. The pending check can throw after construction,
  /// leaving deletion to the finalizer.
  /// </summary>
  public FileInformation(FileInformation ar_rhs) : this(CxFModulePINVOKE.new_FileInformation__SWIG_1(FileInformation.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The clone is owned by the wrapper.
  /// </summary>
  public virtual FileInformation clone() {
    IntPtr cPtr = CxFModulePINVOKE.FileInformation_clone(swigCPtr);
    FileInformation ret = (cPtr == IntPtr.Zero) ? null : new FileInformation(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Only the native contents are exchanged. Both wrappers keep their handles and ownership flags.
  /// </summary>
  public void swap(FileInformation ar_rhs) {
    CxFModulePINVOKE.FileInformation_swap(swigCPtr, FileInformation.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public FileInformation(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_FileInformation__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public FileInformation(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_FileInformation__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public FileInformation(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_FileInformation__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public FileInformation(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_FileInformation__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public FileInformation(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_FileInformation__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public FileInformation(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_FileInformation__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public FileInformation(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_FileInformation__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Converts the BSTR and frees it immediately. The same path serves Description and Comment.
  /// </summary>
  public string get_Creator() {
    IntPtr pRet = CxFModulePINVOKE.FileInformation_get_Creator(swigCPtr);
    String ret = Marshal.PtrToStringBSTR(pRet); Marshal.FreeBSTR(pRet);
    return ret;
  }

  public elmx_error set_Creator(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FileInformation_set_Creator(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Creator() {
    bool ret = CxFModulePINVOKE.FileInformation_isset_Creator(swigCPtr);
    return ret;
  }

  public void unset_Creator() {
    CxFModulePINVOKE.FileInformation_unset_Creator(swigCPtr);
  }

  /// <summary>
  /// Wraps the returned pointer without ownership, so disposing the c_datetime never deletes the
  /// date.
  /// </summary>
  public c_datetime get_CreationDate() {
    c_datetime ret = new c_datetime(CxFModulePINVOKE.FileInformation_get_CreationDate__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Takes the date by handle, and a null c_datetime passes a zero handle. A pending exception is
  /// thrown in place of the status.
  /// </summary>
  public elmx_error set_CreationDate(c_datetime a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FileInformation_set_CreationDate(swigCPtr, c_datetime.getCPtr(a));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_CreationDate() {
    bool ret = CxFModulePINVOKE.FileInformation_isset_CreationDate(swigCPtr);
    return ret;
  }

  public void unset_CreationDate() {
    CxFModulePINVOKE.FileInformation_unset_CreationDate(swigCPtr);
  }

  public string get_Description() {
    IntPtr pRet = CxFModulePINVOKE.FileInformation_get_Description(swigCPtr);
    String ret = Marshal.PtrToStringBSTR(pRet); Marshal.FreeBSTR(pRet);
    return ret;
  }

  public elmx_error set_Description(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FileInformation_set_Description(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Description() {
    bool ret = CxFModulePINVOKE.FileInformation_isset_Description(swigCPtr);
    return ret;
  }

  public void unset_Description() {
    CxFModulePINVOKE.FileInformation_unset_Description(swigCPtr);
  }

  public string get_Comment() {
    IntPtr pRet = CxFModulePINVOKE.FileInformation_get_Comment(swigCPtr);
    String ret = Marshal.PtrToStringBSTR(pRet); Marshal.FreeBSTR(pRet);
    return ret;
  }

  public elmx_error set_Comment(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FileInformation_set_Comment(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Comment() {
    bool ret = CxFModulePINVOKE.FileInformation_isset_Comment(swigCPtr);
    return ret;
  }

  public void unset_Comment() {
    CxFModulePINVOKE.FileInformation_unset_Comment(swigCPtr);
  }

  /// <summary>
  /// The Tag wrapper is created without ownership and without a zero check, so a Tag object is
  /// returned for any a_index. Disposing it never deletes the entry.
  /// </summary>
  public Tag get_Tag(uint a_index) {
    Tag ret = new Tag(CxFModulePINVOKE.FileInformation_get_Tag__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// This overload appends with no argument, while the next one passes a_p by handle. Both return
  /// the status without a pending check.
  /// </summary>
  public elmx_error append_Tag() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FileInformation_append_Tag__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_Tag(Tag a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FileInformation_append_Tag__SWIG_1(swigCPtr, Tag.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Returns a non-owning Tag wrapper for the last entry.
  /// </summary>
  public Tag back_Tag() {
    Tag ret = new Tag(CxFModulePINVOKE.FileInformation_back_Tag(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Inserts at a_index; the second overload also passes a_p by handle. Neither checks for a
  /// pending exception.
  /// </summary>
  public elmx_error insert_Tag(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FileInformation_insert_Tag__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_Tag(uint a_index, Tag a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FileInformation_insert_Tag__SWIG_1(swigCPtr, a_index, Tag.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// delete_Tag and clear_Tag return nothing, so there is no status to inspect afterwards.
  /// </summary>
  public void delete_Tag(uint a_index) {
    CxFModulePINVOKE.FileInformation_delete_Tag(swigCPtr, a_index);
  }

  public void clear_Tag() {
    CxFModulePINVOKE.FileInformation_clear_Tag(swigCPtr);
  }

  /// <summary>
  /// Stores a at a_index and returns a non-owning Tag wrapper. If the pending check then throws,
  /// that wrapper is discarded without deleting anything.
  /// </summary>
  public Tag assign_Tag(uint a_index, Tag a) {
    Tag ret = new Tag(CxFModulePINVOKE.FileInformation_assign_Tag__SWIG_0(swigCPtr, a_index, Tag.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the entry count as a uint.
  /// </summary>
  public uint size_Tag() {
    uint ret = CxFModulePINVOKE.FileInformation_size_Tag(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.FileInformation_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns a non-owning wrapper, or null for a zero pointer, like FinishType.ns_map.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.FileInformation_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// As in FinishType, only the ostream overload of marshal checks for a pending exception.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FileInformation_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FileInformation_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FileInformation_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the c_any_info overloads of unmarshal below rethrow a pending exception. The file and
  /// memory overloads just return the status.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FileInformation_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FileInformation_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FileInformation_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FileInformation_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FileInformation_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FileInformation_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.FileInformation_reset(swigCPtr);
  }
}
}
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds a pattern object built from a string and tests values against it. There is no default
/// constructor, so every public instance starts from ap_pattern.
/// </summary>
public class c_pattern : IDisposable {
  private HandleRef swigCPtr;
  internal c_pattern(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_pattern obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
#pragma warning disable 414
  protected bool swigCMemOwn;

  ~c_pattern() {
    Dispose();		
  }

  /// <summary>
  /// Uses the same locked, once-only release as the other wrappers, calling delete_c_pattern only
  /// when owned.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_c_pattern(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Unlike is_match, this constructor has no pending-exception check.
  /// </summary>
  public c_pattern(string ap_pattern) : this(CxFModulePINVOKE.new_c_pattern(ap_pattern), true) {
  }

  /// <summary>
  /// Passes ar_v and rethrows a pending exception before returning the bool.
  /// </summary>
  public bool is_match(string ar_v) {
    bool ret = CxFModulePINVOKE.c_pattern_is_match__SWIG_0(swigCPtr, ar_v);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds a duration as a sign flag, unsigned years, months, days, hours and minutes, and float
/// seconds. Each part is read and set separately through the handle.
/// </summary>
public class c_duration : IDisposable {
  private HandleRef swigCPtr;
  internal c_duration(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_duration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
#pragma warning disable 414
  protected bool swigCMemOwn;

  ~c_duration() {
    Dispose();		
  }

  /// <summary>
  /// Deletes through delete_c_duration only when owned, then zeroes the handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_c_duration(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public c_duration() : this(CxFModulePINVOKE.new_c_duration__SWIG_0(), true) {
  }

  /// <summary>
  /// Parsing constructor that rethrows a pending exception. The static is_valid can test a string
  /// first without creating an object.
  /// </summary>
  public c_duration(string arg0) : this(CxFModulePINVOKE.new_c_duration__SWIG_1(arg0), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Needs no instance and passes the string directly.
  /// </summary>
  public static bool is_valid(string arg0) {
    bool ret = CxFModulePINVOKE.c_duration_is_valid__SWIG_0(arg0);
    return ret;
  }

  /// <summary>
  /// Receives a managed string directly, unlike the BSTR getters in FinishType and FileInformation,
  /// so nothing is freed here.
  /// </summary>
  public string get_as_string() {
    string ret = CxFModulePINVOKE.c_duration_get_as_string(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The sign is kept apart from the parts, which are all unsigned. For example, minus 1 day 2
  /// hours reads as get_is_neg true, get_days 1 and get_hours 2.
  /// </summary>
  public bool get_is_neg() {
    bool ret = CxFModulePINVOKE.c_duration_get_is_neg(swigCPtr);
    return ret;
  }

  public uint get_years() {
    uint ret = CxFModulePINVOKE.c_duration_get_years(swigCPtr);
    return ret;
  }

  public uint get_months() {
    uint ret = CxFModulePINVOKE.c_duration_get_months(swigCPtr);
    return ret;
  }

  public uint get_days() {
    uint ret = CxFModulePINVOKE.c_duration_get_days(swigCPtr);
    return ret;
  }

  public uint get_hours() {
    uint ret = CxFModulePINVOKE.c_duration_get_hours(swigCPtr);
    return ret;
  }

  public uint get_mins() {
    uint ret = CxFModulePINVOKE.c_duration_get_mins(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Seconds are the only non-integer part, so a value such as 1.5 fits here.
  /// </summary>
  public float get_secs() {
    float ret = CxFModulePINVOKE.c_duration_get_secs(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Each setter changes one part through the handle and returns nothing. No range is checked in
  /// this wrapper.
  /// </summary>
  public void set_is_neg(bool a_is_neg) {
    CxFModulePINVOKE.c_duration_set_is_neg(swigCPtr, a_is_neg);
  }

  public void set_years(uint a_years) {
    CxFModulePINVOKE.c_duration_set_years(swigCPtr, a_years);
  }

  public void set_months(uint a_months) {
    CxFModulePINVOKE.c_duration_set_months(swigCPtr, a_months);
  }

  public void set_days(uint a_days) {
    CxFModulePINVOKE.c_duration_set_days(swigCPtr, a_days);
  }

  public void set_hours(uint a_hours) {
    CxFModulePINVOKE.c_duration_set_hours(swigCPtr, a_hours);
  }

  public void set_mins(uint a_mins) {
    CxFModulePINVOKE.c_duration_set_mins(swigCPtr, a_mins);
  }

  /// <summary>
  /// Takes a float, so fractional seconds are passed unchanged.
  /// </summary>
  public void set_secs(float a_secs) {
    CxFModulePINVOKE.c_duration_set_secs(swigCPtr, a_secs);
  }

  /// <summary>
  /// Works on the stored parts in place and reports nothing back.
  /// </summary>
  public void normalize() {
    CxFModulePINVOKE.c_duration_normalize(swigCPtr);
  }
}
}

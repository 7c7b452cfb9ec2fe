/*
 * Wraps a native TargetType object that this class reaches only through a handle. Every instance
 * method passes that handle to CxFModulePINVOKE and turns the native result into a managed value.
 * The public members let a caller build the object (empty, as a copy, or from a reader, a file, a
 * memory buffer or a c_any_info) and read or write its OtherType and TargetType values. They also
 * write the object to a file or stream and read it back from a file, memory or c_any_info. Some
 * calls check SWIGPendingException after the native call and rethrow any exception it holds. The
 * ownership flag decides whether Dispose frees the native object.
 */
using System;

namespace com.privilio.v3 {

public class TargetType : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each P/Invoke call, so the finalizer
  /// cannot free the native object while a call is still using it.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. It is cleared before the delete so
  /// a second Dispose cannot free the object twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Every public constructor and clone reach this one with cMemoryOwn set to true.
  /// </summary>
  internal TargetType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(TargetType obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer instead of a
    // NullReferenceException being thrown here.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// A wrapper that is never disposed still frees its owned native object when the garbage
  /// collector finalizes it.
  /// </summary>
  ~TargetType() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock stops two threads that call Dispose at the same time from both passing the
    // zero-handle test.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only wrappers that own their native object delete it; borrowed wrappers just drop the
        // handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_TargetType(swigCPtr);
        }
        // Once the handle is zeroed, any later Dispose skips straight to SuppressFinalize, and
        // calls made through this wrapper pass a null pointer.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public TargetType() : this(CxFModulePINVOKE.new_TargetType__SWIG_0(), true) {
  }

  /// <summary>
  /// A null ar_rhs is sent as a zero handle. Any exception native code records is thrown only after
  /// the base constructor has stored the handle.
  /// </summary>
  public TargetType(TargetType ar_rhs) : this(CxFModulePINVOKE.new_TargetType__SWIG_1(TargetType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual TargetType clone() {
    global::System.IntPtr cPtr = CxFModulePINVOKE.TargetType_clone(swigCPtr);
    // The returned wrapper owns its pointer, so disposing it frees the native clone;
    // a null pointer from native code becomes a null result.
    TargetType ret = (cPtr == global::System.IntPtr.Zero) ? null : new TargetType(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Contents are exchanged by the native side only. Both wrappers keep their own handles and
  /// ownership flags.
  /// </summary>
  public void swap(TargetType ar_rhs) {
    CxFModulePINVOKE.TargetType_swap(swigCPtr, TargetType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public TargetType(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_TargetType__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the reader and c_any_info constructors, the file and memory constructors do not check
  /// SWIGPendingException after the native call.
  /// </summary>
  public TargetType(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_TargetType__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public TargetType(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_TargetType__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// a_memory_size travels with ap_memory as a separate argument, so the native side is told the
  /// length explicitly rather than working it out from the string.
  /// </summary>
  public TargetType(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_TargetType__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public TargetType(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_TargetType__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public TargetType(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_TargetType__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public TargetType(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_TargetType__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_OtherType() {
    IntPtr ret = CxFModulePINVOKE.TargetType_get_OtherType(swigCPtr);
// The BSTR is copied into a managed string before FreeBSTR releases it. Swapping these two lines
// would read freed memory.
string str_ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ret);
System.Runtime.InteropServices.Marshal.FreeBSTR(ret);
return str_ret;
  }

  public elmx_error set_OtherType(string a) {
    // The native int result is cast straight to elmx_error. Check the returned code as well as
    // watching for exceptions.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TargetType_set_OtherType(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Paired with unset_OtherType, this lets the caller tell an empty OtherType apart from one that
  /// is absent.
  /// </summary>
  public bool isset_OtherType() {
    bool ret = CxFModulePINVOKE.TargetType_isset_OtherType(swigCPtr);
    return ret;
  }

  public void unset_OtherType() {
    CxFModulePINVOKE.TargetType_unset_OtherType(swigCPtr);
  }

  public string get_TargetType() {
    IntPtr ret = CxFModulePINVOKE.TargetType_get_TargetType(swigCPtr);
string str_ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ret);
System.Runtime.InteropServices.Marshal.FreeBSTR(ret);
return str_ret;
  }

  public elmx_error set_TargetType(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TargetType_set_TargetType(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Eenum_TargetType getenum_TargetType() {
    // The native int is cast without range checking. A value outside 0 to 6 yields an unnamed
    // Eenum_TargetType value rather than an error.
    Eenum_TargetType ret = (Eenum_TargetType)CxFModulePINVOKE.TargetType_getenum_TargetType(swigCPtr);
    return ret;
  }

  public bool setenum_TargetType(Eenum_TargetType a_set) {
    // The enum goes across as its int value; for example, ETargetType__ECI2002 sends 5. The bool
    // result reports what native code returns.
    bool ret = CxFModulePINVOKE.TargetType_setenum_TargetType(swigCPtr, (int)a_set);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.TargetType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.TargetType_ns_map();
    // The map is wrapped with ownership false, so disposing the returned object never frees the
    // shared native map.
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TargetType_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TargetType_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Of the marshal overloads, only this stream form checks for a pending exception.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TargetType_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TargetType_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TargetType_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Memory input is given as a string plus an explicit size. The debug-error overload passes
  /// ap_debug_error as a handle that may be zero.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TargetType_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TargetType_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// Only the c_any_info unmarshal overloads check SWIGPendingException. The file and memory forms
  /// return the code alone.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TargetType_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TargetType_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void reset() {
    // Works through the existing handle, so the wrapper and its ownership stay the same.
    CxFModulePINVOKE.TargetType_reset(swigCPtr);
  }

  /// <summary>
  /// These numbers cross to native code through the int casts in getenum_TargetType and
  /// setenum_TargetType. Renumbering them would make both sides disagree about every value.
  /// </summary>
  public enum Eenum_TargetType {
ETargetType_unknown = 0,
    ETargetType__IT8_dot_7_slash_1 = 1,
ETargetType__IT8_dot_7_slash_2 = 2,
ETargetType__IT8_dot_7_slash_3 = 3,
ETargetType__IT8_dot_7_slash_4 = 4,
ETargetType__ECI2002 = 5,
ETargetType__Other = 6
  }

}

}

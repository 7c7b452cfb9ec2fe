/*
 * Wraps a native Observer object behind a HandleRef and forwards every constructor, field accessor
 * and read/write call to static methods on CxFModulePINVOKE. The handle and the ownership flag are
 * the only state, and Dispose reads both to decide whether to delete the native object. Each field
 * is read and written through its own get_ and set_ methods; most fields also have isset_ and
 * unset_, and the Observer field has enum-based getenum_ and setenum_ methods. Some calls check
 * CxFModulePINVOKE.SWIGPendingException after the native call and rethrow what the native side
 * recorded; the others return only the elmx_error code.
 */
namespace com.privilio.v3 {
using System;
using System.Runtime.InteropServices;

public class Observer : IDisposable {
  /// <summary>
  /// The native address paired with this wrapper; HandleRef keeps the wrapper reachable while a
  /// native call uses it, and Dispose resets it to IntPtr.Zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; when false, the wrapper only borrows it.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer; cMemoryOwn decides whether this wrapper's Dispose deletes
  /// it.
  /// </summary>
  internal Observer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so native calls get a null pointer instead of a
  /// NullReferenceException here.
  /// </summary>
  internal static HandleRef getCPtr(Observer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// If Dispose was never called, the collector still reaches it here, so an owned native object is
  /// freed on finalization.
  /// </summary>
  ~Observer() {
    Dispose();
  }

  /// <summary>
  /// The lock serializes concurrent Dispose calls. The flag is cleared before delete_Observer and
  /// the handle is zeroed after it, so a second call finds a zero handle and deletes nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_Observer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a fresh native object that this wrapper owns.
  /// </summary>
  public Observer() : this(CxFModulePINVOKE.new_Observer__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies the native object behind ar_rhs into a new native object. The wrapper is already built
  /// when the pending-exception check throws.
  /// </summary>
  public Observer(Observer ar_rhs) : this(CxFModulePINVOKE.new_Observer__SWIG_1(Observer.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual Observer clone() {
    IntPtr cPtr = CxFModulePINVOKE.Observer_clone(swigCPtr);
    // The returned wrapper is built with ownership set to true, so its Dispose deletes the
    // native copy it points to.
    Observer ret = (cPtr == IntPtr.Zero) ? null : new Observer(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Exchanges the native contents of the two objects; both wrappers keep their own pointers.
  /// </summary>
  public void swap(Observer ar_rhs) {
    CxFModulePINVOKE.Observer_swap(swigCPtr, Observer.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the object from a native XML reader, with ap_error passed for the native side to report
  /// into.
  /// </summary>
  public Observer(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Observer__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The file-name constructors, unlike the reader and c_any_info ones, do not check for a pending
  /// native exception.
  /// </summary>
  public Observer(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Observer__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public Observer(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Observer__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// The string and its size travel together to the native side as an in-memory document.
  /// </summary>
  public Observer(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Observer__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public Observer(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Observer__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public Observer(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Observer__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Observer(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Observer__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native side returns a BSTR. It is copied into a managed string before FreeBSTR releases
  /// it, so the returned string stays valid.
  /// </summary>
  public string get_Name() {
    IntPtr ptr = CxFModulePINVOKE.Observer_get_Name(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  /// <summary>
  /// The result is cast straight to elmx_error. A native exception is rethrown here instead of
  /// being returned.
  /// </summary>
  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Observer_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// isset_ and unset_ track whether the optional value is present, separately from its value.
  /// </summary>
  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.Observer_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.Observer_unset_Name(swigCPtr);
  }

  public short get_Angle() {
    short ret = CxFModulePINVOKE.Observer_get_Angle(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Unlike set_Name, this setter does not check for a pending native exception.
  /// </summary>
  public elmx_error set_Angle(short a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Observer_set_Angle(swigCPtr, a);
    return ret;
  }

  public bool isset_Angle() {
    bool ret = CxFModulePINVOKE.Observer_isset_Angle(swigCPtr);
    return ret;
  }

  public void unset_Angle() {
    CxFModulePINVOKE.Observer_unset_Angle(swigCPtr);
  }

  public short get_Age() {
    short ret = CxFModulePINVOKE.Observer_get_Age(swigCPtr);
    return ret;
  }

  public elmx_error set_Age(short a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Observer_set_Age(swigCPtr, a);
    return ret;
  }

  public bool isset_Age() {
    bool ret = CxFModulePINVOKE.Observer_isset_Age(swigCPtr);
    return ret;
  }

  public void unset_Age() {
    CxFModulePINVOKE.Observer_unset_Age(swigCPtr);
  }

  /// <summary>
  /// Uses the same BSTR copy-then-free order as get_Name.
  /// </summary>
  public string get_Observer() {
    IntPtr ptr = CxFModulePINVOKE.Observer_get_Observer(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_Observer(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Observer_set_Observer(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int is cast to the enum. A C# enum cast accepts any int, so a value outside the
  /// four members passes through unchanged.
  /// </summary>
  public Eenum_Observer getenum_Observer() {
    Eenum_Observer ret = (Eenum_Observer)CxFModulePINVOKE.Observer_getenum_Observer(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Sends the enum as its int value (0 to 3 by declaration order) and returns the native side's
  /// bool result.
  /// </summary>
  public bool setenum_Observer(Eenum_Observer a_set) {
    bool ret = CxFModulePINVOKE.Observer_setenum_Observer(swigCPtr, (int)a_set);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.Observer_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static, so every caller shares the same native map. It is wrapped with ownership false.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.Observer_ns_map();
    // This wrapper does not own the map, so disposing it leaves the native map in place.
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Writes the object to a file. Only the ostream overload checks for a pending native exception.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Observer_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Observer_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Observer_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads into this object from a file, from memory plus a size, or from c_any_info. Only the
  /// c_any_info overloads rethrow native exceptions.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Observer_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Observer_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Observer_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Observer_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Observer_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Observer_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.Observer_reset(swigCPtr);
  }

  /// <summary>
  /// Members are numbered from 0 by position, so reordering them changes the ints exchanged by
  /// getenum_Observer and setenum_Observer.
  /// </summary>
  public enum Eenum_Observer {
    EObserver_unknown,
    EObserver__2_Degree,
    EObserver__10_Degree,
    EObserver__Custom_CMF
  }

}

}

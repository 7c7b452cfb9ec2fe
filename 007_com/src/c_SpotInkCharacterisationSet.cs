/*
 * Wraps one native spot ink characterisation record in a managed class that holds only a raw
 * handle and an ownership flag, forwarding every property read, property write and list operation
 * to the native interop class. Instances start empty, as copies, or by parsing a reader, a file,
 * an in-memory string or an any-info value, and marshal writes them back out. Results come back as
 * elmx_error codes, bools or copied strings. Some calls also rethrow an exception that the native
 * side left pending. Native memory owned by an instance is deleted at most once, by Dispose or by
 * the finalizer calling it.
 */
namespace com.privilio.CxF3SpotInkCharacterisationV3 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// All record data lives on the native side. The managed object's own state is just the handle and
/// whether it must delete what the handle points to.
/// </summary>
public class c_SpotInkCharacterisationSet : IDisposable {
  /// <summary>
  /// Pointer to the native object, which Dispose sets to zero. HandleRef keeps this wrapper
  /// reachable until a native call that uses it returns, so the finalizer cannot delete the object
  /// mid-call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Public constructors and clone pass true,
  /// while element accessors and ns_map build wrappers with false.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer. Passing true for cMemoryOwn hands deletion of that pointer
  /// to this wrapper's Dispose.
  /// </summary>
  internal c_SpotInkCharacterisationSet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object into native calls. A null argument becomes a zero handle
  /// instead of raising NullReferenceException on the managed side.
  /// </summary>
  internal static HandleRef getCPtr(c_SpotInkCharacterisationSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~c_SpotInkCharacterisationSet() {
    Dispose();
  }

  public virtual void Dispose() {
    // Serialises Dispose calls made on the same instance from different threads.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete so that no later Dispose can delete the same
          // native object again.
          swigCMemOwn = false;
          CxF3SpotInkCharacterisationPINVOKE.delete_c_SpotInkCharacterisationSet(swigCPtr);
        }
        // The handle is zeroed even for non-owning wrappers, which just drop the pointer. A second
        // Dispose then finds zero and does nothing.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every Dispose, so once Dispose has run the finalizer never does.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates an empty native object owned by this wrapper.
  /// </summary>
  public c_SpotInkCharacterisationSet() : this(CxF3SpotInkCharacterisationPINVOKE.new_c_SpotInkCharacterisationSet__SWIG_0(), true) {
  }

  /// <summary>
  /// Copy constructor: the native side builds a new owned object from ar_rhs. A null ar_rhs is sent
  /// as a zero handle.
  /// </summary>
  public c_SpotInkCharacterisationSet(c_SpotInkCharacterisationSet ar_rhs) : this(CxF3SpotInkCharacterisationPINVOKE.new_c_SpotInkCharacterisationSet__SWIG_1(c_SpotInkCharacterisationSet.getCPtr(ar_rhs)), true) {
    // The wrapper already owns the returned pointer when this throws. The caller never receives
    // the object, so the native memory is released only when the finalizer calls Dispose.
    if (CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Pending) throw CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual c_SpotInkCharacterisationSet clone() {
    // A zero pointer from the native clone gives null instead of a wrapper.
    IntPtr cPtr = CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_clone(swigCPtr);
    // The wrapper is created with ownership true, so disposing it deletes the native copy;
    // the native clone is released from this side.
    c_SpotInkCharacterisationSet ret = (cPtr == IntPtr.Zero) ? null : new c_SpotInkCharacterisationSet(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Exchanges the native contents of the two objects. Each wrapper keeps its own handle and
  /// ownership flag, so the one that owned its memory still deletes it.
  /// </summary>
  public void swap(c_SpotInkCharacterisationSet ar_rhs) {
    CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_swap(swigCPtr, c_SpotInkCharacterisationSet.getCPtr(ar_rhs));
    if (CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Pending) throw CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds an owned object by reading from a native XML reader, passing ap_error to the native
  /// side by pointer.
  /// </summary>
  public c_SpotInkCharacterisationSet(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxF3SpotInkCharacterisationPINVOKE.new_c_SpotInkCharacterisationSet__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Pending) throw CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Parses the named file into an owned object. This overload has no pending-exception check, so
  /// the caller looks to ap_error, and ap_debug_error passed alongside, for the outcome.
  /// </summary>
  public c_SpotInkCharacterisationSet(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxF3SpotInkCharacterisationPINVOKE.new_c_SpotInkCharacterisationSet__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  /// <summary>
  /// Same file parse, without the debug-error object.
  /// </summary>
  public c_SpotInkCharacterisationSet(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxF3SpotInkCharacterisationPINVOKE.new_c_SpotInkCharacterisationSet__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Parses text held in ap_memory instead of a file, with its size passed separately as
  /// a_memory_size.
  /// </summary>
  public c_SpotInkCharacterisationSet(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxF3SpotInkCharacterisationPINVOKE.new_c_SpotInkCharacterisationSet__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  /// <summary>
  /// Same in-memory parse, without the debug-error object.
  /// </summary>
  public c_SpotInkCharacterisationSet(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxF3SpotInkCharacterisationPINVOKE.new_c_SpotInkCharacterisationSet__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Builds the object from a c_any_info value. Unlike the file and memory constructors, this one
  /// rethrows a pending native exception.
  /// </summary>
  public c_SpotInkCharacterisationSet(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxF3SpotInkCharacterisationPINVOKE.new_c_SpotInkCharacterisationSet__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Pending) throw CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same any-info construction, without the debug-error object.
  /// </summary>
  public c_SpotInkCharacterisationSet(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxF3SpotInkCharacterisationPINVOKE.new_c_SpotInkCharacterisationSet__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Pending) throw CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The string arrives as a native BSTR. Its text is copied into a managed string and the BSTR is
  /// freed here before returning, so the caller holds no native memory. Every string getter below
  /// follows the same steps.
  /// </summary>
  public string get_SpotInkName() {
    IntPtr ret = CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_get_SpotInkName(swigCPtr);
    string returnString = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ret);
    System.Runtime.InteropServices.Marshal.FreeBSTR(ret);
    return returnString;
  }

  /// <summary>
  /// The native status is cast to elmx_error. String setters then also rethrow any exception the
  /// native side left pending, so a caller can see either a returned code or a thrown exception.
  /// </summary>
  public elmx_error set_SpotInkName(string a) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_set_SpotInkName(swigCPtr, a);
    if (CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Pending) throw CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Neither SubstrateName nor SpotInkName has an isset/unset pair, unlike the fields that follow.
  /// </summary>
  public string get_SubstrateName() {
    IntPtr ret = CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_get_SubstrateName(swigCPtr);
    string returnString = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ret);
    System.Runtime.InteropServices.Marshal.FreeBSTR(ret);
    return returnString;
  }

  public elmx_error set_SubstrateName(string a) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_set_SubstrateName(swigCPtr, a);
    if (CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Pending) throw CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// InkColorants is optional: isset_InkColorants reports whether it is present and
  /// unset_InkColorants clears it.
  /// </summary>
  public string get_InkColorants() {
    IntPtr ret = CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_get_InkColorants(swigCPtr);
    string returnString = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ret);
    System.Runtime.InteropServices.Marshal.FreeBSTR(ret);
    return returnString;
  }

  public elmx_error set_InkColorants(string a) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_set_InkColorants(swigCPtr, a);
    if (CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Pending) throw CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_InkColorants() {
    bool ret = CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_isset_InkColorants(swigCPtr);
    return ret;
  }

  public void unset_InkColorants() {
    CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_unset_InkColorants(swigCPtr);
  }

  /// <summary>
  /// Numeric setters return the status code without the pending-exception check used by string
  /// setters.
  /// </summary>
  public double get_SpectralDensity() {
    double ret = CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_get_SpectralDensity(swigCPtr);
    return ret;
  }

  public elmx_error set_SpectralDensity(double a) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_set_SpectralDensity(swigCPtr, a);
    return ret;
  }

  public bool isset_SpectralDensity() {
    bool ret = CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_isset_SpectralDensity(swigCPtr);
    return ret;
  }

  public void unset_SpectralDensity() {
    CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_unset_SpectralDensity(swigCPtr);
  }

  /// <summary>
  /// SpectralDensityMethod is exposed twice: as text through this get/set pair, and as
  /// e_enum_SpectralDensityMethod through getenum/setenum below.
  /// </summary>
  public string get_SpectralDensityMethod() {
    IntPtr ret = CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_get_SpectralDensityMethod(swigCPtr);
    string returnString = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ret);
    System.Runtime.InteropServices.Marshal.FreeBSTR(ret);
    return returnString;
  }

  public elmx_error set_SpectralDensityMethod(string a) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_set_SpectralDensityMethod(swigCPtr, a);
    if (CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Pending) throw CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int is cast straight to the enum, so a number outside the declared members still
  /// comes through as that number.
  /// </summary>
  public e_enum_SpectralDensityMethod getenum_SpectralDensityMethod() {
    e_enum_SpectralDensityMethod ret = (e_enum_SpectralDensityMethod)CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_getenum_SpectralDensityMethod(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The enum is sent as its int value, and the native bool result is returned unchanged.
  /// </summary>
  public bool setenum_SpectralDensityMethod(e_enum_SpectralDensityMethod a_set) {
    bool ret = CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_setenum_SpectralDensityMethod(swigCPtr, (int)a_set);
    return ret;
  }

  public bool isset_SpectralDensityMethod() {
    bool ret = CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_isset_SpectralDensityMethod(swigCPtr);
    return ret;
  }

  public void unset_SpectralDensityMethod() {
    CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_unset_SpectralDensityMethod(swigCPtr);
  }

  /// <summary>
  /// TVI50 is an optional double with the same get/set/isset/unset pattern as SpectralDensity.
  /// </summary>
  public double get_TVI50() {
    double ret = CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_get_TVI50(swigCPtr);
    return ret;
  }

  public elmx_error set_TVI50(double a) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_set_TVI50(swigCPtr, a);
    return ret;
  }

  public bool isset_TVI50() {
    bool ret = CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_isset_TVI50(swigCPtr);
    return ret;
  }

  public void unset_TVI50() {
    CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_unset_TVI50(swigCPtr);
  }

  /// <summary>
  /// InventoryID is an optional string. Its setter rethrows pending exceptions like the other
  /// string setters.
  /// </summary>
  public string get_InventoryID() {
    IntPtr ret = CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_get_InventoryID(swigCPtr);
    string returnString = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ret);
    System.Runtime.InteropServices.Marshal.FreeBSTR(ret);
    return returnString;
  }

  public elmx_error set_InventoryID(string a) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_set_InventoryID(swigCPtr, a);
    if (CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Pending) throw CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_InventoryID() {
    bool ret = CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_isset_InventoryID(swigCPtr);
    return ret;
  }

  public void unset_InventoryID() {
    CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_unset_InventoryID(swigCPtr);
  }

  /// <summary>
  /// PrintProcess is readable and writable both as text here and as e_enum_PrintProcess through
  /// getenum/setenum below.
  /// </summary>
  public string get_PrintProcess() {
    IntPtr ret = CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_get_PrintProcess(swigCPtr);
    string returnString = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ret);
    System.Runtime.InteropServices.Marshal.FreeBSTR(ret);
    return returnString;
  }

  public elmx_error set_PrintProcess(string a) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_set_PrintProcess(swigCPtr, a);
    if (CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Pending) throw CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A cast with no range check, as in getenum_SpectralDensityMethod.
  /// </summary>
  public e_enum_PrintProcess getenum_PrintProcess() {
    e_enum_PrintProcess ret = (e_enum_PrintProcess)CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_getenum_PrintProcess(swigCPtr);
    return ret;
  }

  public bool setenum_PrintProcess(e_enum_PrintProcess a_set) {
    bool ret = CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_setenum_PrintProcess(swigCPtr, (int)a_set);
    return ret;
  }

  public bool isset_PrintProcess() {
    bool ret = CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_isset_PrintProcess(swigCPtr);
    return ret;
  }

  public void unset_PrintProcess() {
    CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_unset_PrintProcess(swigCPtr);
  }

  /// <summary>
  /// Opacity is an optional double. Like the other numeric setters, set_Opacity does no
  /// pending-exception check.
  /// </summary>
  public double get_Opacity() {
    double ret = CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_get_Opacity(swigCPtr);
    return ret;
  }

  public elmx_error set_Opacity(double a) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_set_Opacity(swigCPtr, a);
    return ret;
  }

  public bool isset_Opacity() {
    bool ret = CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_isset_Opacity(swigCPtr);
    return ret;
  }

  public void unset_Opacity() {
    CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_unset_Opacity(swigCPtr);
  }

  /// <summary>
  /// OpacityMethod follows the same text-plus-enum pattern as SpectralDensityMethod and
  /// PrintProcess.
  /// </summary>
  public string get_OpacityMethod() {
    IntPtr ret = CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_get_OpacityMethod(swigCPtr);
    string returnString = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ret);
    System.Runtime.InteropServices.Marshal.FreeBSTR(ret);
    return returnString;
  }

  public elmx_error set_OpacityMethod(string a) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_set_OpacityMethod(swigCPtr, a);
    if (CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Pending) throw CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public e_enum_OpacityMethod getenum_OpacityMethod() {
    e_enum_OpacityMethod ret = (e_enum_OpacityMethod)CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_getenum_OpacityMethod(swigCPtr);
    return ret;
  }

  public bool setenum_OpacityMethod(e_enum_OpacityMethod a_set) {
    bool ret = CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_setenum_OpacityMethod(swigCPtr, (int)a_set);
    return ret;
  }

  public bool isset_OpacityMethod() {
    bool ret = CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_isset_OpacityMethod(swigCPtr);
    return ret;
  }

  public void unset_OpacityMethod() {
    CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_unset_OpacityMethod(swigCPtr);
  }

  /// <summary>
  /// The element wrapper is built with ownership false, so disposing it frees nothing. Its pointer
  /// stays usable only while this set keeps that element.
  /// </summary>
  public c_MeasurementSet get_MeasurementSet(uint a_index) {
    c_MeasurementSet ret = new c_MeasurementSet(CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_get_MeasurementSet__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// Adds a new element natively and returns only a status code, not a wrapper for the new element.
  /// </summary>
  public elmx_error append_MeasurementSet() {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_append_MeasurementSet__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Sends a_p's native handle, or a zero handle when a_p is null.
  /// </summary>
  public elmx_error append_MeasurementSet(c_MeasurementSet a_p) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_append_MeasurementSet__SWIG_1(swigCPtr, c_MeasurementSet.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Returns a non-owning wrapper, like get_MeasurementSet, built without checking for a zero
  /// pointer.
  /// </summary>
  public c_MeasurementSet back_MeasurementSet() {
    c_MeasurementSet ret = new c_MeasurementSet(CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_back_MeasurementSet(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// The index is a uint, so a negative position cannot be passed. Any range check happens
  /// natively.
  /// </summary>
  public elmx_error insert_MeasurementSet(uint a_index) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_insert_MeasurementSet__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  /// <summary>
  /// Same insert, but with a_p's native handle passed for the native side to use.
  /// </summary>
  public elmx_error insert_MeasurementSet(uint a_index, c_MeasurementSet a_p) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_insert_MeasurementSet__SWIG_1(swigCPtr, a_index, c_MeasurementSet.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Non-owning wrappers obtained earlier from get_, back_ or assign_MeasurementSet are not updated
  /// when elements are removed here or by clear_MeasurementSet.
  /// </summary>
  public void delete_MeasurementSet(uint a_index) {
    CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_delete_MeasurementSet(swigCPtr, a_index);
  }

  public void clear_MeasurementSet() {
    CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_clear_MeasurementSet(swigCPtr);
  }

  /// <summary>
  /// Returns a non-owning wrapper for the assigned slot, then rethrows any pending native exception
  /// before handing it back.
  /// </summary>
  public c_MeasurementSet assign_MeasurementSet(uint a_index, c_MeasurementSet a) {
    c_MeasurementSet ret = new c_MeasurementSet(CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_assign_MeasurementSet__SWIG_0(swigCPtr, a_index, c_MeasurementSet.getCPtr(a)), false);
    if (CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Pending) throw CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Element count as a uint, the same type the index parameters use.
  /// </summary>
  public uint size_MeasurementSet() {
    uint ret = CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_size_MeasurementSet(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Answered entirely by the native object; no managed state is consulted.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static, so it needs no instance. It gives null for a zero pointer, and otherwise a wrapper
  /// built with ownership false, so disposing it never deletes the native map.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Writes this object to the named file and reports the result as a code, with no
  /// pending-exception check.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  /// <summary>
  /// Same file write without the debug-error object.
  /// </summary>
  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Writes to a native output stream. This overload also rethrows a pending native exception.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Pending) throw CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Parses the named file into this existing object and returns the status code.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  /// <summary>
  /// Same file parse without the debug-error object.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Parses text held in ap_memory, with its size given by a_memory_size, into this object.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  /// <summary>
  /// Same in-memory parse without the debug-error object.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// Reads from a c_any_info value and rethrows any pending native exception, as the matching
  /// constructor does.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Pending) throw CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same any-info read without the debug-error object.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Pending) throw CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Resets only the native object. The wrapper's handle and ownership flag stay as they are.
  /// </summary>
  public void reset() {
    CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisationSet_reset(swigCPtr);
  }

  /// <summary>
  /// Enum values cross to native code as plain ints through the getenum_/setenum_ casts.
  /// Renumbering members changes what is sent and how returned numbers are read.
  /// </summary>
  public enum e_enum_OpacityMethod {
    e_OpacityMethod_unknown = 0,
    e_OpacityMethod__Y_Scaling = 1
  }
  /// <summary>
  /// Values 1 to 8 follow unknown at 0. A native number outside that range still casts to this type
  /// without error.
  /// </summary>
  public enum e_enum_PrintProcess {
    e_PrintProcess_unknown = 0,
    e_PrintProcess__ElectroInk = 1,
    e_PrintProcess__Electrophotography = 2,
    e_PrintProcess__Flexography = 3,
    e_PrintProcess__Gravure = 4,
    e_PrintProcess__InkJet = 5,
    e_PrintProcess__OffsetLithography = 6,
    e_PrintProcess__ScreenPrinting = 7,
    e_PrintProcess__Other = 8
  }
  /// <summary>
  /// Only unknown and one named method are declared. Any other native value arrives as a bare
  /// number of this enum type.
  /// </summary>
  public enum e_enum_SpectralDensityMethod {
    e_SpectralDensityMethod_unknown = 0,
    e_SpectralDensityMethod__Single_Wavelength = 1
  }

}

}

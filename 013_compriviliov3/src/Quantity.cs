/*
 * Wraps a native Quantity object so managed code can build it, read and set its Units string and
 * Quantity number, and write it out to or read it in from a file, stream, memory buffer or
 * c_any_info. Each instance holds a native pointer and an ownership flag, and every member passes
 * that pointer to a CxFModulePINVOKE function. Any constructor, or clone, produces an owning
 * wrapper that Dispose or the finalizer deletes once. After Dispose the stored handle is zero, and
 * later calls pass that zero handle to native code.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class Quantity : IDisposable {
  /// <summary>
  /// Native pointer for this instance; HandleRef keeps this wrapper reachable until each
  /// platform-invoke call that uses it returns.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object; wrappers for borrowed pointers, such as the
  /// one ns_map returns, are built with false.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// All public constructors and clone funnel through here with a freshly obtained native pointer.
  /// </summary>
  internal Quantity(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so null arguments reach native code as null pointers
  /// instead of throwing here.
  /// </summary>
  internal static HandleRef getCPtr(Quantity obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Lets an owning wrapper that was never disposed still free its native object.
  /// </summary>
  ~Quantity() {
    Dispose();
  }

  /// <summary>
  /// The lock keeps two threads from both deleting the native object. Ownership is cleared before
  /// the delete and the handle is zeroed after, so a second Dispose finds a zero handle and does
  /// nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_Quantity(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so the finalizer never calls Dispose again.
      GC.SuppressFinalize(this);
    }
  }

  public Quantity() : this(CxFModulePINVOKE.new_Quantity__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies the native state of ar_rhs into a new owned native object.
  /// </summary>
  public Quantity(Quantity ar_rhs) : this(CxFModulePINVOKE.new_Quantity__SWIG_1(Quantity.getCPtr(ar_rhs)), true) {
    // Errors the native side records in SWIGPendingException are rethrown here as managed
    // exceptions.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual Quantity clone() {
    // A zero pointer from native code yields null, not a wrapper around a null handle.
    IntPtr cPtr = CxFModulePINVOKE.Quantity_clone(swigCPtr);
    // The returned wrapper is created with ownership true, so disposing it deletes the
    // native copy.
    Quantity ret = (cPtr == IntPtr.Zero) ? null : new Quantity(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Passes both native pointers; each wrapper keeps its own handle.
  /// </summary>
  public void swap(Quantity ar_rhs) {
    CxFModulePINVOKE.Quantity_swap(swigCPtr, Quantity.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the object from an XML reader; ap_error is passed as a pointer and is not the return
  /// value.
  /// </summary>
  public Quantity(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Quantity__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the object from the named file, with or without a debug error record.
  /// </summary>
  public Quantity(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Quantity__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public Quantity(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Quantity__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Builds the object from a string buffer whose length is given separately in a_memory_size.
  /// </summary>
  public Quantity(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Quantity__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public Quantity(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Quantity__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Builds the object from a c_any_info and checks for a pending native exception afterwards.
  /// </summary>
  public Quantity(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Quantity__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Quantity(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Quantity__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_Units() {
    IntPtr tmpString = CxFModulePINVOKE.Quantity_get_Units(swigCPtr);
    // The native string is copied into a managed string first and only then freed, so the order of
    // these two calls must stay.
    string ret = Marshal.PtrToStringBSTR(tmpString);
    Marshal.FreeBSTR(tmpString);
    return ret;
  }

  public elmx_error set_Units(string a) {
    // The native result code is cast directly to elmx_error.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Quantity_set_Units(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports whether Units holds a value; unset_Units clears it.
  /// </summary>
  public bool isset_Units() {
    bool ret = CxFModulePINVOKE.Quantity_isset_Units(swigCPtr);
    return ret;
  }

  public void unset_Units() {
    CxFModulePINVOKE.Quantity_unset_Units(swigCPtr);
  }

  public double get_Quantity() {
    double ret = CxFModulePINVOKE.Quantity_get_Quantity(swigCPtr);
    return ret;
  }

  public elmx_error set_Quantity(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Quantity_set_Quantity(swigCPtr, a);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.Quantity_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static and not owning, so disposing the returned wrapper leaves the native map alone.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.Quantity_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Writes the object to the named file; the overload below omits the debug record.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Quantity_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Quantity_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Writes to a native output stream; only this marshal overload checks for a pending native
  /// exception.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Quantity_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads from the named file into this object and returns the native result code.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Quantity_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Quantity_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Reads from a string buffer of a_memory_size length.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Quantity_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Quantity_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// The c_any_info overloads check for a pending native exception before returning.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Quantity_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Quantity_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls the native reset on this object with no result returned.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.Quantity_reset(swigCPtr);
  }

}

}

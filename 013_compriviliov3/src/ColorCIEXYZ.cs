/*
 * Wraps a native color record holding a Name, a ColorSpecification and X, Y and Z values behind a
 * managed, disposable class. Every method passes the stored native handle to a CxFModulePINVOKE
 * entry point and converts what comes back. Public constructors create a native object that the
 * wrapper then owns, while the internal constructor adopts an existing pointer with a
 * caller-chosen ownership flag. Setters, marshal and unmarshal report failure as an elmx_error
 * value. Only some calls also check SWIGPendingException and rethrow a native-side error as a
 * managed exception.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class ColorCIEXYZ : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper, so the object stays reachable until each platform
  /// invoke returns. Dispose resets it to a zero handle, and later calls then pass that zero handle
  /// to the native side.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. Dispose clears it before deleting,
  /// so a second Dispose cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// clone passes true here, handing the new wrapper ownership of the copied native object.
  /// </summary>
  internal ColorCIEXYZ(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle. For example, swap(null) or new ColorCIEXYZ(null) send a
  /// null pointer to native code, and the pending-exception check after those calls surfaces any
  /// error raised there.
  /// </summary>
  internal static HandleRef getCPtr(ColorCIEXYZ obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~ColorCIEXYZ() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock makes the check of the handle and its reset one step, so an explicit Dispose and a
    // concurrent Dispose on the same object cannot both delete it.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ColorCIEXYZ(swigCPtr);
        }
        // The handle is cleared even when the wrapper does not own the object: a non-owning
        // wrapper just drops its reference.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ColorCIEXYZ() : this(CxFModulePINVOKE.new_ColorCIEXYZ__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies ar_rhs into a new native object owned by this wrapper. The pending check rethrows a
  /// native error, such as one raised for a null source.
  /// </summary>
  public ColorCIEXYZ(ColorCIEXYZ ar_rhs) : this(CxFModulePINVOKE.new_ColorCIEXYZ__SWIG_1(ColorCIEXYZ.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null when native cloning yields a zero pointer. Otherwise the clone is owned
  /// separately and outlives disposal of this instance.
  /// </summary>
  public virtual ColorCIEXYZ clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorCIEXYZ_clone(swigCPtr);
    ColorCIEXYZ ret = (cPtr == IntPtr.Zero) ? null : new ColorCIEXYZ(cPtr, true);
    return ret;
  }

  public void swap(ColorCIEXYZ ar_rhs) {
    CxFModulePINVOKE.ColorCIEXYZ_swap(swigCPtr, ColorCIEXYZ.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the object from an XML reader and reports parse problems through ap_error. A native
  /// exception is also rethrown.
  /// </summary>
  public ColorCIEXYZ(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorCIEXYZ__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// File-based constructors perform no pending-exception check, so failures show up only through
  /// ap_error or ap_debug_error.
  /// </summary>
  public ColorCIEXYZ(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorCIEXYZ__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorCIEXYZ(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorCIEXYZ__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Parses from the string in ap_memory, with a_memory_size passed through unchanged.
  /// </summary>
  public ColorCIEXYZ(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorCIEXYZ__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorCIEXYZ(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorCIEXYZ__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public ColorCIEXYZ(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorCIEXYZ__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorCIEXYZ(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorCIEXYZ__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned BSTR is copied into a managed string and then freed at once, because the caller
  /// owns that native buffer.
  /// </summary>
  public string get_Name() {
    IntPtr intPtr = CxFModulePINVOKE.ColorCIEXYZ_get_Name(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(intPtr);
    Marshal.FreeBSTR(intPtr);
    return ret;
  }

  public elmx_error set_Name(string ac_Name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIEXYZ_set_Name(swigCPtr, ac_Name);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// isset_Name and unset_Name let Name be absent, as distinct from empty.
  /// </summary>
  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorCIEXYZ_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ColorCIEXYZ_unset_Name(swigCPtr);
  }

  public string get_ColorSpecification() {
    IntPtr intPtr = CxFModulePINVOKE.ColorCIEXYZ_get_ColorSpecification(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(intPtr);
    Marshal.FreeBSTR(intPtr);
    return ret;
  }

  public elmx_error set_ColorSpecification(string ac_ColorSpecification) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIEXYZ_set_ColorSpecification(swigCPtr, ac_ColorSpecification);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double get_X() {
    double ret = CxFModulePINVOKE.ColorCIEXYZ_get_X(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The X, Y and Z setters return the native status directly without checking for a pending
  /// exception.
  /// </summary>
  public elmx_error set_X(double ar_X) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIEXYZ_set_X(swigCPtr, ar_X);
    return ret;
  }

  public double get_Y() {
    double ret = CxFModulePINVOKE.ColorCIEXYZ_get_Y(swigCPtr);
    return ret;
  }

  public elmx_error set_Y(double ar_Y) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIEXYZ_set_Y(swigCPtr, ar_Y);
    return ret;
  }

  public double get_Z() {
    double ret = CxFModulePINVOKE.ColorCIEXYZ_get_Z(swigCPtr);
    return ret;
  }

  public elmx_error set_Z(double ar_Z) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIEXYZ_set_Z(swigCPtr, ar_Z);
    return ret;
  }

  /// <summary>
  /// Asks the native side whether element occurrence constraints hold for the current contents.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorCIEXYZ_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static and shared. The wrapper is created with ownership false, so disposing it never deletes
  /// the native namespace map.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.ColorCIEXYZ_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The file-name marshal overloads only return a status. The ostream overload also rethrows a
  /// pending native exception.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIEXYZ_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIEXYZ_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIEXYZ_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Loads into this existing instance, replacing its contents from the file, memory or any_info
  /// source.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIEXYZ_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIEXYZ_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIEXYZ_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIEXYZ_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// Unlike the file and memory overloads, the any_info overloads check for and rethrow a pending
  /// native exception.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIEXYZ_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCIEXYZ_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Restores the native object in place without releasing it, so the wrapper stays usable.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.ColorCIEXYZ_reset(swigCPtr);
  }

}
}

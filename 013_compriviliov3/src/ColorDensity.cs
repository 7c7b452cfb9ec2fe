/*
 * Wraps a native density record: a Density double, an optional BaseOffset, Name and
 * ColorSpecification strings, and Status and Filter values. Status and Filter can be reached both
 * as strings and as the nested enums. Each method passes the stored handle to a CxFModulePINVOKE
 * entry point. String getters copy and free a native BSTR, and setters return elmx_error or, for
 * the enum forms, a bool. Lifetime follows the ownership flag: Dispose, or the finalizer through
 * Dispose, deletes the native object only when this wrapper owns it, then zeroes the handle.
 * Whole-record input and output goes through the marshal and unmarshal overloads.
 */
namespace com.privilio.v3 {
using System;
using System.Runtime.InteropServices;

public class ColorDensity : IDisposable {
  /// <summary>
  /// Pointer to the native record. The HandleRef keeps this wrapper reachable for the length of
  /// each native call that uses it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native record (true) or only drops the pointer (false).
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes over cPtr as is. With cMemoryOwn true, this wrapper becomes responsible for the single
  /// delete of that pointer.
  /// </summary>
  internal ColorDensity(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper turns into a zero handle, which native code then receives as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(ColorDensity obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Frees an owned record when the caller never called Dispose.
  /// </summary>
  ~ColorDensity() {
    Dispose();
  }

  /// <summary>
  /// The first call on an owned wrapper deletes and zeroes the handle; every later call sees
  /// IntPtr.Zero and skips the delete. Overrides replace this release logic, since the method is
  /// virtual.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // A borrowed wrapper, for example one built with ownership false, never calls delete and
        // only forgets the pointer.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ColorDensity(swigCPtr);
        }
        // Member calls made after this point send a null pointer to the native side.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called on every Dispose, so an explicitly disposed object is not finalized later.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The new native record starts with default contents and is owned by this wrapper.
  /// </summary>
  public ColorDensity() : this(CxFModulePINVOKE.new_ColorDensity__SWIG_0(), true) {
  }

  /// <summary>
  /// Native copy of ar_rhs under fresh ownership. A pending native exception is thrown after the
  /// wrapper has taken the pointer.
  /// </summary>
  public ColorDensity(ColorDensity ar_rhs) : this(CxFModulePINVOKE.new_ColorDensity__SWIG_1(ColorDensity.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ColorDensity clone() {
    // The result is wrapped with ownership true, so Dispose frees the clone. A zero pointer
    // gives null.
    IntPtr cPtr = CxFModulePINVOKE.ColorDensity_clone(swigCPtr);
    ColorDensity ret = (cPtr == IntPtr.Zero) ? null : new ColorDensity(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Passes both handles to the native swap without changing which wrapper owns which pointer, then
  /// rethrows any pending native exception.
  /// </summary>
  public void swap(ColorDensity ar_rhs) {
    CxFModulePINVOKE.ColorDensity_swap(swigCPtr, ColorDensity.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reader-based construction reports through ap_error and also rethrows a pending native
  /// exception.
  /// </summary>
  public ColorDensity(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorDensity__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// These file-name overloads only report through ap_error and the optional ap_debug_error; no
  /// pending-exception check follows them.
  /// </summary>
  public ColorDensity(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorDensity__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorDensity(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorDensity__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// The memory string and its uint size are passed separately and unchanged.
  /// </summary>
  public ColorDensity(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorDensity__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorDensity(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorDensity__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// c_any_info construction checks the pending-exception slot after the native call.
  /// </summary>
  public ColorDensity(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorDensity__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorDensity(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorDensity__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_Name() {
    IntPtr ptr = CxFModulePINVOKE.ColorDensity_get_Name(swigCPtr);
    // Copies the BSTR before freeing it. The caller receives a managed string, and the native
    // buffer is released at once.
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorDensity_set_Name(swigCPtr, a);
    // Any exception recorded by the native setter is thrown here, and the elmx_error is discarded.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorDensity_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ColorDensity_unset_Name(swigCPtr);
  }

  public string get_ColorSpecification() {
    IntPtr ptr = CxFModulePINVOKE.ColorDensity_get_ColorSpecification(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_ColorSpecification(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorDensity_set_ColorSpecification(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double get_Density() {
    double ret = CxFModulePINVOKE.ColorDensity_get_Density(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Set_Density returns the native status cast to elmx_error, with no pending-exception check.
  /// </summary>
  public elmx_error set_Density(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorDensity_set_Density(swigCPtr, a);
    return ret;
  }

  public string get_Status() {
    IntPtr ptr = CxFModulePINVOKE.ColorDensity_get_Status(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  /// <summary>
  /// Text form of Status. Its result is an elmx_error, while setenum_Status returns only a bool.
  /// </summary>
  public elmx_error set_Status(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorDensity_set_Status(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Casts the native int to Eenum_Status. A value outside 0 to 15 still casts without error, so a
  /// switch on the result needs a default branch.
  /// </summary>
  public Eenum_Status getenum_Status() {
    Eenum_Status ret = (Eenum_Status)CxFModulePINVOKE.ColorDensity_getenum_Status(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Sends the enum as its int value; for example EStatus__DIN is passed as 12.
  /// </summary>
  public bool setenum_Status(Eenum_Status a_set) {
    bool ret = CxFModulePINVOKE.ColorDensity_setenum_Status(swigCPtr, (int)a_set);
    return ret;
  }

  public string get_Filter() {
    IntPtr ptr = CxFModulePINVOKE.ColorDensity_get_Filter(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  /// <summary>
  /// Text form of Filter, with the same pending-exception check as the other string setters.
  /// </summary>
  public elmx_error set_Filter(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorDensity_set_Filter(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An int outside 0 to 10 casts to Eenum_Filter without error, so handle unnamed values.
  /// </summary>
  public Eenum_Filter getenum_Filter() {
    Eenum_Filter ret = (Eenum_Filter)CxFModulePINVOKE.ColorDensity_getenum_Filter(swigCPtr);
    return ret;
  }

  /// <summary>
  /// For example EFilter__Cyan crosses as 2. The bool result is returned as the native side gives
  /// it.
  /// </summary>
  public bool setenum_Filter(Eenum_Filter a_set) {
    bool ret = CxFModulePINVOKE.ColorDensity_setenum_Filter(swigCPtr, (int)a_set);
    return ret;
  }

  public double get_BaseOffset() {
    double ret = CxFModulePINVOKE.ColorDensity_get_BaseOffset(swigCPtr);
    return ret;
  }

  /// <summary>
  /// BaseOffset is optional: isset_BaseOffset and unset_BaseOffset query and clear its native
  /// presence state. Density has no such pair.
  /// </summary>
  public elmx_error set_BaseOffset(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorDensity_set_BaseOffset(swigCPtr, a);
    return ret;
  }

  public bool isset_BaseOffset() {
    bool ret = CxFModulePINVOKE.ColorDensity_isset_BaseOffset(swigCPtr);
    return ret;
  }

  public void unset_BaseOffset() {
    CxFModulePINVOKE.ColorDensity_unset_BaseOffset(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorDensity_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static. The map wrapper is non-owning, so disposing it never frees native memory, and a zero
  /// pointer gives null.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.ColorDensity_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// File overloads report only through the returned elmx_error. The stream overload also rethrows
  /// a pending native exception.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorDensity_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorDensity_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorDensity_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills this instance through swigCPtr. The file and memory overloads do not check the
  /// pending-exception slot.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorDensity_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorDensity_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorDensity_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorDensity_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// The c_any_info overloads rethrow a recorded native exception before returning.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorDensity_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorDensity_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the current handle to the native reset, which is a zero pointer after Dispose.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.ColorDensity_reset(swigCPtr);
  }

  /// <summary>
  /// Numbered 0 to 10 with EFilter_unknown at 0, so a default-initialised Eenum_Filter is the
  /// unknown member.
  /// </summary>
  public enum Eenum_Filter {
    EFilter_unknown = 0,
    EFilter__Visual = 1,
    EFilter__Cyan = 2,
    EFilter__Magenta = 3,
    EFilter__Yellow = 4,
    EFilter__Black = 5,
    EFilter__Red = 6,
    EFilter__Green = 7,
    EFilter__Blue = 8,
    EFilter__A = 9,
    EFilter__B = 10
  }

  /// <summary>
  /// Numbered 0 to 15 with EStatus_unknown at 0. The value crosses to native code as its int.
  /// </summary>
  public enum Eenum_Status {
    EStatus_unknown = 0,
    EStatus__A = 1,
    EStatus__E = 2,
    EStatus__I = 3,
    EStatus__M = 4,
    EStatus__T = 5,
    EStatus__SpectralX = 6,
    EStatus__Spectral = 7,
    EStatus__HiFi = 8,
    EStatus__Hex = 9,
    EStatus__Txp = 10,
    EStatus__Ex = 11,
    EStatus__DIN = 12,
    EStatus__DIN_NB = 13,
    EStatus__PD = 14,
    EStatus__APD = 15
  }
}
}

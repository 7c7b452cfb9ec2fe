/*
 * Wraps one native spectrum object behind a handle and forwards every operation to
 * CxFModulePINVOKE, the native call table. An instance is built empty, copied, or parsed from a
 * reader, a file, a memory buffer or a c_any_info. The caller then reads and writes Name,
 * MeasureDate and ColorSpecification, edits the SpectralPoint list by index, and writes the result
 * back through marshal. The setters and the parse and write calls return elmx_error codes, and
 * several calls also check the shared pending-exception slot and rethrow what the native side left
 * there. The native object is freed by Dispose or the finalizer, and only when this wrapper owns
 * it.
 */
namespace com.privilio.v3
{
using System;
using System.Runtime.InteropServices;

public class CustomSpectrum : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper, so the wrapper stays reachable while a native call
  /// using the handle runs. Dispose replaces it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. Wrappers built over pointers that native code
  /// hands back get false.
  /// </summary>
  protected bool swigCMemOwn;

  internal CustomSpectrum(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Turns a wrapper into the handle that native calls expect. A null wrapper becomes a zero handle
  /// rather than throwing, so null can be passed wherever a native pointer is expected.
  /// </summary>
  internal static HandleRef getCPtr(CustomSpectrum obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer only reaches wrappers that were never disposed, because Dispose suppresses
  /// finalization.
  /// </summary>
  ~CustomSpectrum() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking on the instance keeps two concurrent Dispose calls from both seeing a live handle,
    // so the native delete runs at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete and the handle is zeroed after it. For example,
          // disposing twice deletes once: the second call finds a zero handle and only suppresses
          // finalization.
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_CustomSpectrum(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs even when the handle was already zero, so a disposed wrapper never reaches the
      // finalizer.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The new native object is wrapped with ownership true, so this wrapper frees it.
  /// </summary>
  public CustomSpectrum() : this(CxFModulePINVOKE.new_CustomSpectrum__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies the native object behind ar_rhs into a new owned one; a null ar_rhs reaches native code
  /// as a zero pointer. Any exception the native copy left pending is thrown here, after the owning
  /// wrapper has already been built.
  /// </summary>
  public CustomSpectrum(CustomSpectrum ar_rhs) : this(CxFModulePINVOKE.new_CustomSpectrum__SWIG_1(CustomSpectrum.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The clone is wrapped with ownership, so Dispose or the finalizer frees it. A zero
  /// pointer gives null.
  /// </summary>
  public virtual CustomSpectrum clone() {
    IntPtr cPtr = CxFModulePINVOKE.CustomSpectrum_clone(swigCPtr);
    CustomSpectrum ret = (cPtr == IntPtr.Zero) ? null : new CustomSpectrum(cPtr, true);
    return ret;
  }

  new public void swap(CustomSpectrum ar_rhs) {
    CxFModulePINVOKE.CustomSpectrum_swap(swigCPtr, CustomSpectrum.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the object from ar_reader, passing the error pointer through to native code, and
  /// rethrows a pending native exception.
  /// </summary>
  public CustomSpectrum(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CustomSpectrum__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The file-name and memory constructors pass ap_error and, where given, ap_debug_error straight
  /// through, and they do not check the pending-exception slot afterwards.
  /// </summary>
  public CustomSpectrum(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_CustomSpectrum__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public CustomSpectrum(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CustomSpectrum__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// The buffer arrives as a managed string together with a_memory_size, and both go to native code
  /// unchanged.
  /// </summary>
  public CustomSpectrum(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_CustomSpectrum__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public CustomSpectrum(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CustomSpectrum__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Parses from ar_any_info. Unlike the file and memory forms, it rethrows a pending native
  /// exception.
  /// </summary>
  public CustomSpectrum(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_CustomSpectrum__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CustomSpectrum(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CustomSpectrum__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_Name() {
    IntPtr cPtr = CxFModulePINVOKE.CustomSpectrum_get_Name(swigCPtr);
    // The native getter returns a BSTR. It is copied into a managed string first and freed right
    // after, so the returned string holds no native memory; freeing it before the copy would read
    // released memory.
    global::System.String ret = Marshal.PtrToStringBSTR(cPtr);
		Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_Name(string a) {
    // The native result is cast to elmx_error. The pending check after it turns a failure left by
    // the native setter into an exception instead of a code.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomSpectrum_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Presence check for Name, paired with unset_Name below.
  /// </summary>
  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.CustomSpectrum_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.CustomSpectrum_unset_Name(swigCPtr);
  }

  public c_datetime get_MeasureDate() {
    // The wrapper is built with ownership false: it wraps the pointer native code returns, and
    // disposing it frees nothing.
    c_datetime ret = new c_datetime(CxFModulePINVOKE.CustomSpectrum_get_MeasureDate__SWIG_0(swigCPtr), false);
    return ret;
  }

  public elmx_error set_MeasureDate(c_datetime a) {
    // Passes only the handle of a, and native code decides what to keep. A pending native
    // exception is thrown before the code is returned.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomSpectrum_set_MeasureDate(swigCPtr, c_datetime.getCPtr(a));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_MeasureDate() {
    bool ret = CxFModulePINVOKE.CustomSpectrum_isset_MeasureDate(swigCPtr);
    return ret;
  }

  public void unset_MeasureDate() {
    CxFModulePINVOKE.CustomSpectrum_unset_MeasureDate(swigCPtr);
  }

  /// <summary>
  /// ColorSpecification uses the same copy-then-free order, but it has no isset or unset pair,
  /// unlike Name and MeasureDate.
  /// </summary>
  public string get_ColorSpecification() {
    IntPtr cPtr = CxFModulePINVOKE.CustomSpectrum_get_ColorSpecification(swigCPtr);
    global::System.String ret = Marshal.PtrToStringBSTR(cPtr);
		Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_ColorSpecification(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomSpectrum_set_ColorSpecification(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SpectralPoint get_SpectralPoint(uint a_index) {
    // Returns a non-owning wrapper for the point at a_index. The index goes to native code without
    // being checked against size_SpectralPoint.
    SpectralPoint ret = new SpectralPoint(CxFModulePINVOKE.CustomSpectrum_get_SpectralPoint__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// Appends through native code and returns its code. The overload taking a_p also passes the
  /// handle of the point to add.
  /// </summary>
  public elmx_error append_SpectralPoint() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomSpectrum_append_SpectralPoint__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_SpectralPoint(SpectralPoint a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomSpectrum_append_SpectralPoint__SWIG_1(swigCPtr, SpectralPoint.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Returns a non-owning wrapper for the last point, as native code returns it.
  /// </summary>
  public SpectralPoint back_SpectralPoint() {
    SpectralPoint ret = new SpectralPoint(CxFModulePINVOKE.CustomSpectrum_back_SpectralPoint(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// a_index is passed unchecked. The overload with a_p passes both the index and the point's
  /// handle.
  /// </summary>
  public elmx_error insert_SpectralPoint(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomSpectrum_insert_SpectralPoint__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_SpectralPoint(uint a_index, SpectralPoint a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomSpectrum_insert_SpectralPoint__SWIG_1(swigCPtr, a_index, SpectralPoint.getCPtr(a_p));
    return ret;
  }

  public void delete_SpectralPoint(uint a_index) {
    CxFModulePINVOKE.CustomSpectrum_delete_SpectralPoint(swigCPtr, a_index);
  }

  public void clear_SpectralPoint() {
    CxFModulePINVOKE.CustomSpectrum_clear_SpectralPoint(swigCPtr);
  }

  /// <summary>
  /// Unlike append and insert, assign returns a non-owning wrapper rather than a code, and it
  /// checks the pending-exception slot.
  /// </summary>
  public SpectralPoint assign_SpectralPoint(uint a_index, SpectralPoint a) {
    SpectralPoint ret = new SpectralPoint(CxFModulePINVOKE.CustomSpectrum_assign_SpectralPoint__SWIG_0(swigCPtr, a_index, SpectralPoint.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_SpectralPoint() {
    uint ret = CxFModulePINVOKE.CustomSpectrum_size_SpectralPoint(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the native occurrence check unchanged.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.CustomSpectrum_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// This is static, so it needs no instance. The map is wrapped without ownership, so the returned
  /// wrapper never frees it, and a zero pointer gives null.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.CustomSpectrum_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Writes this object to ac_file_name. The code is the only report, because no pending check
  /// follows.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomSpectrum_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomSpectrum_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// The stream overload does check the pending slot, so it can throw as well as return a code.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomSpectrum_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// unmarshal reads into this existing object and accepts the same file, memory and c_any_info
  /// sources as the constructors; of these, only the c_any_info overloads check the pending slot.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomSpectrum_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomSpectrum_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomSpectrum_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomSpectrum_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomSpectrum_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomSpectrum_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards straight to the native reset, with no result and no pending check.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.CustomSpectrum_reset(swigCPtr);
  }

}

}

using System;
using System.Runtime.InteropServices;

namespace com.privilio.v3 {

/// <summary>
/// Managed wrapper over one native ColorCustom record, holding an ordered list of SpotColor
/// entries. Ownership follows swigCMemOwn as in the other wrappers.
/// </summary>
public class ColorCustom : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    /// <summary>
    /// cMemoryOwn decides whether Dispose deletes the native object. Passing true for memory owned
    /// elsewhere would free it twice.
    /// </summary>
    internal ColorCustom(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, which native code receives as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(ColorCustom obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer falls back to Dispose, so a native object owned by this wrapper is still freed
  /// if the caller never disposes it.
  /// </summary>
  ~ColorCustom() {
    Dispose();
  }

  /// <summary>
  /// This is idempotent. Only the first call on an owning wrapper deletes the native object, and
  /// every later call sees a zero handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so re-entry cannot free the native object a
          // second time.
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ColorCustom(swigCPtr);
        }
        // After Dispose, every member passes a null native pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

/**
   * @brief Constructor
   */
 public ColorCustom() : this(CxFModulePINVOKE.new_ColorCustom__SWIG_0(), true) {
  }

  /// <summary>
  /// The copy constructor produces an owning wrapper around an independent native copy of ar_rhs.
  /// </summary>
  public ColorCustom(ColorCustom ar_rhs) : this(CxFModulePINVOKE.new_ColorCustom__SWIG_1(ColorCustom.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

/**
   * @brief Clone function
   * @return copy of this ColorCustom
   */
 public virtual ColorCustom clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorCustom_clone(swigCPtr);
    // The clone is wrapped as owning, so Dispose on it deletes the native copy.
    ColorCustom ret = (cPtr == IntPtr.Zero) ? null : new ColorCustom(cPtr, true);
    return ret;
  }

  public void swap(ColorCustom ar_rhs) {
    CxFModulePINVOKE.ColorCustom_swap(swigCPtr, ColorCustom.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

/**
   * @brief Unmarshals elements of type ColorCustom from XML dom tree
   * @param [in] ar_reader c_xml_reader to read from.
   * @param [out] ap_error set if there was an error, unchanged if there was not.
   *        If there was an error when trying to read this value, nothing should be loaded
   *        into the parent class (but other stuff can be, like a choice selection).
   *        To clear this error check and actual error strings pass this into reset()...
   *        or just presume that each "get_XX" function actually attempts a read and
   *        simply checks this error shoud be checked after the read (meaning reads could
   *        be cached for more speed...).
   *        If there WAS an error then each "get_XX" function returns a sane, but
   *        unspecified value.
   */
 public ColorCustom(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorCustom__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    // Read errors land in ap_error. Only exceptions raised in native code are rethrown here.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The file and memory constructors never check for pending native exceptions. Inspect ap_error
  /// after constructing.
  /// </summary>
  public ColorCustom(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorCustom__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorCustom(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorCustom__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public ColorCustom(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorCustom__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorCustom(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorCustom__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public ColorCustom(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorCustom__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorCustom(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorCustom__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

/**
   * @brief Custom objects have a simple string member that
   * can be used to determine what profile or standard is in use.
   * This value informs the rest of processing regarding required
   * content.
   * The returned string was allocated with SysAllocString() and MUST be free
   * with SysFreeString().
   * Returned strings are guaranteed to never be NULL.
   * @return currently set value.
   */
 public string get_ProfileSpecification() {
    // The returned BSTR is newly allocated by native code and must be freed here once copied.
    IntPtr cPtr = CxFModulePINVOKE.ColorCustom_get_ProfileSpecification(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    // Freeing after the copy keeps the returned string valid and avoids a leak on every call.
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_ProfileSpecification(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCustom_set_ProfileSpecification(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ProfileSpecification is optional. Use this to tell an unset value apart from whatever
  /// get_ProfileSpecification returns.
  /// </summary>
  public bool isset_ProfileSpecification() {
    bool ret = CxFModulePINVOKE.ColorCustom_isset_ProfileSpecification(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Marks the optional ProfileSpecification as absent, so isset_ProfileSpecification then reports
  /// it as unset.
  /// </summary>
  public void unset_ProfileSpecification() {
    CxFModulePINVOKE.ColorCustom_unset_ProfileSpecification(swigCPtr);
  }

/**
   * @brief 
   * The name of this custom color object, this is an
   * arbitrary string, can be used by the application to
   * remember it.
   * The returned string was allocated with SysAllocString() and MUST be free
   * with SysFreeString().
   * Returned strings are guaranteed to never be NULL.
   * @return currently set value.
   */
 public string get_Name() {
    IntPtr cPtr = CxFModulePINVOKE.ColorCustom_get_Name(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCustom_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
   * @brief 
   * The name of the color space see [2] in the EFI CxF2 specification, the
   * set of names for this value are defined externally and this is just
   * a free string.
   * The returned string was allocated with SysAllocString() and MUST be free
   * with SysFreeString().
   * Returned strings are guaranteed to never be NULL.
   * @return currently set value.
   */
 public string get_ColorSpecification() {
    IntPtr cPtr = CxFModulePINVOKE.ColorCustom_get_ColorSpecification(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_ColorSpecification(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCustom_set_ColorSpecification(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning view into the list element. It is not a copy, and it must not outlive
  /// this object or a change that removes that element.
  /// </summary>
  public SpotColorType get_SpotColor(uint a_index) {
    SpotColorType ret = new SpotColorType(CxFModulePINVOKE.ColorCustom_get_SpotColor__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// Appends a default SpotColor at the end. Use back_SpotColor to reach the new element.
  /// </summary>
  public elmx_error append_SpotColor() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCustom_append_SpotColor__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Only the status code is returned. No pending-exception check is made on this path.
  /// </summary>
  public elmx_error append_SpotColor(SpotColorType a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCustom_append_SpotColor__SWIG_1(swigCPtr, SpotColorType.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// The view from back_SpotColor does not own the element, like the one from get_SpotColor.
  /// </summary>
  public SpotColorType back_SpotColor() {
    SpotColorType ret = new SpotColorType(CxFModulePINVOKE.ColorCustom_back_SpotColor(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Inserts a default element at a_index. The elements from a_index onward move up by one, so
  /// earlier indexes shift.
  /// </summary>
  public elmx_error insert_SpotColor(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCustom_insert_SpotColor__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_SpotColor(uint a_index, SpotColorType a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCustom_insert_SpotColor__SWIG_1(swigCPtr, a_index, SpotColorType.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Removing an entry shifts later indexes down by one. For example, deleting index 1 of 3 leaves
  /// the old index 2 at index 1.
  /// </summary>
  public void delete_SpotColor(uint a_index) {
    CxFModulePINVOKE.ColorCustom_delete_SpotColor(swigCPtr, a_index);
  }

  public void clear_SpotColor() {
    CxFModulePINVOKE.ColorCustom_clear_SpotColor(swigCPtr);
  }

  /// <summary>
  /// Overwrites the element at a_index with a. The returned non-owning view refers to the stored
  /// element.
  /// </summary>
  public SpotColorType assign_SpotColor(uint a_index, SpotColorType a) {
    SpotColorType ret = new SpotColorType(CxFModulePINVOKE.ColorCustom_assign_SpotColor__SWIG_0(swigCPtr, a_index, SpotColorType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the current element count, so valid indexes run from 0 to size_SpotColor() minus 1. An
  /// empty list returns 0.
  /// </summary>
  public uint size_SpotColor() {
    uint ret = CxFModulePINVOKE.ColorCustom_size_SpotColor(swigCPtr);
    return ret;
  }

/**
   * @brief Check if all occurs statements are ok, i.e. if the content has the required info.
   * Has nothing to do with schema being ok, and in fact this checks if a schema or manual value
   * is OK.
   * @return true if occurances are within limits.
   */
 public bool is_occurs_ok() {
    // This checks occurrence limits, including how many SpotColor entries are present. It does not
    // validate against the schema.
    bool ret = CxFModulePINVOKE.ColorCustom_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The namespace map is static and not owned by the wrapper, so disposing the result never frees
  /// native memory.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.ColorCustom_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCustom_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCustom_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

/**
   * @brief Marshal to stream.
   * @param [in] ar_sos to place XML output into.
   * @param [in] ap_debug_error if not null this is updated with debug information.
   * @return e_xml_success on success, e_xml_invalid_content if schema not satisfied, e_xml_logical_error (schema satisfied) for other errors.
   */
 public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    // The stream marshal does check for a pending native exception and rethrows it, unlike the
    // file overloads.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCustom_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCustom_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCustom_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// ap_memory is parsed for a_memory_size units. Errors come back only as the returned code.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCustom_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCustom_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

/**
   * @brief Unmarshal from DOM tree.
   * @param [in] ar_any_info containing DOM tree object to convert from
   * @param [in] ap_debug_error if not null this is updated with debug information.
   * @return e_xml_success on success, e_xml_invalid_content if schema not satisfied, e_xml_logical_error (schema satisfied) for other errors.
   */
 public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    // Exceptions raised during the DOM conversion in native code are rethrown after the call.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCustom_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCustom_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Resets the whole record in place, the SpotColor list included. The handle and ownership stay
  /// unchanged.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.ColorCustom_reset(swigCPtr);
  }

}

}

using System;
using System.Runtime.InteropServices;

namespace com.privilio.v3 {

/// <summary>
/// Managed wrapper over one native ColorNotation record. Either it owns the native object and
/// deletes it on Dispose, or it only views memory owned elsewhere.
/// </summary>
public class ColorNotation : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    /// <summary>
    /// cMemoryOwn decides whether Dispose deletes the native object. Passing true for memory owned
    /// elsewhere would free it twice.
    /// </summary>
    internal ColorNotation(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls get a null pointer instead of a managed
  /// exception being raised here.
  /// </summary>
  internal static HandleRef getCPtr(ColorNotation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same path as Dispose, so a wrapper that is never disposed still
  /// releases its native object when collected.
  /// </summary>
  ~ColorNotation() {
    Dispose();
  }

  /// <summary>
  /// This is safe to call more than once. After the first call the handle is zero, so later calls
  /// only suppress finalization.
  /// </summary>
  public virtual void Dispose() {
    // The lock keeps an explicit Dispose and any other caller on this instance from deleting the
    // native object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete call, so a re-entrant Dispose cannot free the
          // same native object again.
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ColorNotation(swigCPtr);
        }
        // The handle is zeroed even for non-owning wrappers. Any method called after Dispose then
        // passes a null pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

/**
   * @brief Constructor
   */
 public ColorNotation() : this(CxFModulePINVOKE.new_ColorNotation__SWIG_0(), true) {
  }

  /// <summary>
  /// This is a copy constructor. The new wrapper owns its own native copy, and a native exception
  /// raised during the copy is rethrown here.
  /// </summary>
  public ColorNotation(ColorNotation ar_rhs) : this(CxFModulePINVOKE.new_ColorNotation__SWIG_1(ColorNotation.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

/**
   * @brief Clone function
   * @return copy of this ColorNotation
   */
 public virtual ColorNotation clone() {
    // The clone is wrapped as owning (true), so disposing it deletes the native copy that clone
    // produced.
    IntPtr cPtr = CxFModulePINVOKE.ColorNotation_clone(swigCPtr);
    ColorNotation ret = (cPtr == IntPtr.Zero) ? null : new ColorNotation(cPtr, true);
    return ret;
  }

  /// <summary>
  /// A null ar_rhs reaches native code as a zero handle. Any resulting native exception is rethrown
  /// as a managed one.
  /// </summary>
  public void swap(ColorNotation ar_rhs) {
    CxFModulePINVOKE.ColorNotation_swap(swigCPtr, ColorNotation.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

/**
   * @brief Unmarshals elements of type ColorNotation from XML dom tree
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
 public ColorNotation(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorNotation__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    // Native read failures are reported through ap_error. Only an exception raised inside native
    // code is rethrown here.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The file and memory-buffer constructors never check for a pending exception. Failures show up
  /// only in ap_error and ap_debug_error.
  /// </summary>
  public ColorNotation(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorNotation__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorNotation(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorNotation__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// a_memory_size is passed alongside ap_memory and gives the length of the buffer to parse.
  /// </summary>
  public ColorNotation(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorNotation__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorNotation(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorNotation__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public ColorNotation(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorNotation__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorNotation(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorNotation__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

/**
   * @brief Notation objects have a simple string member that
   * can be used to determine what profile or standard is in use.
   * This value informs the rest of processing regarding required
   * content.
   * The returned string was allocated with SysAllocString() and MUST be free
   * with SysFreeString().
   * Returned strings are guaranteed to never be NULL.
   * @return currently set value.
   */
 public string get_Notation() {
    // The native side hands back a newly allocated BSTR that this wrapper must free.
    IntPtr cPtr = CxFModulePINVOKE.ColorNotation_get_Notation(swigCPtr);
    // The string is copied out before the BSTR is freed, so the managed result stays valid
    // afterwards.
    string ret = Marshal.PtrToStringBSTR(cPtr);
    // Skipping this free would leak one native string on every call.
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_Notation(string a) {
    // The native status code is cast straight to elmx_error, so both sides must keep the same enum
    // values.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorNotation_set_Notation(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
   * @brief 
   * The name of this color notation object, this is an
   * arbitrary string, can be used by the application to
   * remember it.
   * The returned string was allocated with SysAllocString() and MUST be free
   * with SysFreeString().
   * Returned strings are guaranteed to never be NULL.
   * @return currently set value.
   */
 public string get_Name() {
    IntPtr cPtr = CxFModulePINVOKE.ColorNotation_get_Name(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorNotation_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
   * @brief 
   * The name of the color space, the set of names for this value
   * are defined externally and this is just a free string.
   * The returned string was allocated with SysAllocString() and MUST be free
   * with SysFreeString().
   * Returned strings are guaranteed to never be NULL.
   * @return currently set value.
   */
 public string get_ColorSpecification() {
    IntPtr cPtr = CxFModulePINVOKE.ColorNotation_get_ColorSpecification(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_ColorSpecification(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorNotation_set_ColorSpecification(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
   * @brief Check if all occurs statements are ok, i.e. if the content has the required info.
   * Has nothing to do with schema being ok, and in fact this checks if a schema or manual value
   * is OK.
   * @return true if occurances are within limits.
   */
 public bool is_occurs_ok() {
    // This checks only the occurrence limits on the current content. It does not validate against
    // the schema.
    bool ret = CxFModulePINVOKE.ColorNotation_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The static namespace map is returned as non-owning, so disposing the result never frees the
  /// native map.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.ColorNotation_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Writes to a file. Errors come back only as the returned code, with no pending-exception check.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorNotation_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorNotation_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

/**
   * @brief Marshal to stream.
   * @param [in] ar_sos to place XML output into.
   * @param [in] ap_debug_error if not null this is updated with debug information.
   * @return e_xml_success on success, e_xml_invalid_content if schema not satisfied, e_xml_logical_error (schema satisfied) for other errors.
   */
 public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    // Unlike the file overloads, the stream overload does check for a pending native exception and
    // rethrows it.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorNotation_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorNotation_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorNotation_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Parses a_memory_size units from ap_memory. The result is reported only through the returned
  /// code.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorNotation_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorNotation_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

/**
   * @brief Unmarshal from DOM tree.
   * @param [in] ar_any_info containing DOM tree object to convert from
   * @param [in] ap_debug_error if not null this is updated with debug information.
   * @return e_xml_success on success, e_xml_invalid_content if schema not satisfied, e_xml_logical_error (schema satisfied) for other errors.
   */
 public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    // ap_debug_error may be null, in which case no debug details are filled in.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorNotation_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorNotation_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the record to its default content in place. The native handle and ownership stay the
  /// same.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.ColorNotation_reset(swigCPtr);
  }

}

}

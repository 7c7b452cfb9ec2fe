/*
 * Wraps a native color page set, a record with a Name, a NumPages count, optional MaxRows and
 * MaxColumns limits and a list of Page elements, behind an IDisposable handle. Ownership follows
 * the same pattern as the other wrappers: the public constructors and clone own their native
 * object, while Page wrappers handed out by the list methods do not. to_XML and fromString convert
 * the whole record to and from an XML string, and marshal and unmarshal do the same with files,
 * streams, memory or any-info values. Calls that can leave a native exception pending check for it
 * right afterwards and rethrow it in managed code.
 */
namespace com.privilio.v3 {
  using global::System;
  using global::System.Runtime.InteropServices;

  public class ColorPage : global::System.IDisposable {
    /// <summary>
    /// Native pointer held through HandleRef so the wrapper stays reachable during each native
    /// call. Dispose sets it to zero.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// Decides whether Dispose deletes the native object. It is false for wrappers that only view
    /// memory owned elsewhere.
    /// </summary>
    protected bool swigCMemOwn;

    internal ColorPage(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Turns a null ColorPage into a zero handle, so native code receives a null pointer rather
    /// than a managed exception being thrown.
    /// </summary>
    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ColorPage obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Safety net that deletes an owned native object if Dispose was never called.
    /// </summary>
    ~ColorPage() {
      Dispose();
    }

    /// <summary>
    /// The flag is cleared before the delete and the handle is zeroed after it, so later calls do
    /// nothing. The lock stops two Dispose calls on one object from both deleting it.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CxFModulePINVOKE.delete_ColorPage(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// Returns the whole record as XML text. The string comes back already marshalled, unlike
    /// get_Name, which frees a BSTR itself.
    /// </summary>
    public string to_XML() {
      string ret = CxFModulePINVOKE.ColorPage_to_XML(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Replaces the record's contents by parsing fromThisString natively. Parse failures left
    /// pending as native exceptions are rethrown here.
    /// </summary>
    public void fromString(string fromThisString) {
      CxFModulePINVOKE.ColorPage_fromString(swigCPtr, fromThisString);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ColorPage() : this(CxFModulePINVOKE.new_ColorPage__SWIG_0(), true) {
    }

    /// <summary>
    /// Native copy of ar_rhs, owned by the new wrapper. A null ar_rhs is passed as a zero pointer.
    /// </summary>
    public ColorPage(ColorPage ar_rhs) : this(CxFModulePINVOKE.new_ColorPage__SWIG_1(ColorPage.getCPtr(ar_rhs)), true) {
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual ColorPage clone() {
      IntPtr cPtr = CxFModulePINVOKE.ColorPage_clone(swigCPtr);
      // The result owns the native copy, so disposing it frees that copy; a zero
      // pointer gives null rather than a wrapper over nothing.
      ColorPage ret = (cPtr == IntPtr.Zero) ? null : new ColorPage(cPtr, true);
      return ret;
    }

    /// <summary>
    /// Swaps contents with ar_rhs natively. Neither wrapper's pointer or ownership flag changes.
    /// </summary>
    public void swap(ColorPage ar_rhs) {
      CxFModulePINVOKE.ColorPage_swap(swigCPtr, ColorPage.getCPtr(ar_rhs));
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The error argument is passed by pointer because a constructor cannot return a status.
    /// </summary>
    public ColorPage(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorPage__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Loads from a file. This overload also passes a debug-error object, and the next one omits
    /// it.
    /// </summary>
    public ColorPage(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorPage__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    }

    public ColorPage(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorPage__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    }

    /// <summary>
    /// Loads from ap_memory, with a_memory_size as the length given to the native reader.
    /// </summary>
    public ColorPage(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorPage__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    }

    public ColorPage(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorPage__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    }

    public ColorPage(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorPage__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ColorPage(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorPage__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Takes ownership of the returned BSTR: it is copied into a managed string and then freed.
    /// </summary>
    public string get_Name() {
      IntPtr ptr = CxFModulePINVOKE.ColorPage_get_Name(swigCPtr);
      string ret = Marshal.PtrToStringBSTR(ptr);
      Marshal.FreeBSTR(ptr);
      return ret;
    }

    /// <summary>
    /// Returns the native status and rethrows only an exception left pending by the call.
    /// </summary>
    public elmx_error set_Name(string a) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorPage_set_Name(swigCPtr, a);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public short get_NumPages() {
      short ret = CxFModulePINVOKE.ColorPage_get_NumPages(swigCPtr);
      return ret;
    }

    /// <summary>
    /// NumPages travels as a 16-bit short in both directions, so values outside the short range
    /// cannot be passed.
    /// </summary>
    public elmx_error set_NumPages(short a) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorPage_set_NumPages(swigCPtr, a);
      return ret;
    }

    public short get_MaxRows() {
      short ret = CxFModulePINVOKE.ColorPage_get_MaxRows(swigCPtr);
      return ret;
    }

    public elmx_error set_MaxRows(short a) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorPage_set_MaxRows(swigCPtr, a);
      return ret;
    }

    /// <summary>
    /// MaxRows is optional. isset reports whether it holds a value, and unset clears it.
    /// </summary>
    public bool isset_MaxRows() {
      bool ret = CxFModulePINVOKE.ColorPage_isset_MaxRows(swigCPtr);
      return ret;
    }

    public void unset_MaxRows() {
      CxFModulePINVOKE.ColorPage_unset_MaxRows(swigCPtr);
    }

    public short get_MaxColumns() {
      short ret = CxFModulePINVOKE.ColorPage_get_MaxColumns(swigCPtr);
      return ret;
    }

    public elmx_error set_MaxColumns(short a) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorPage_set_MaxColumns(swigCPtr, a);
      return ret;
    }

    /// <summary>
    /// MaxColumns is optional in the same way as MaxRows.
    /// </summary>
    public bool isset_MaxColumns() {
      bool ret = CxFModulePINVOKE.ColorPage_isset_MaxColumns(swigCPtr);
      return ret;
    }

    public void unset_MaxColumns() {
      CxFModulePINVOKE.ColorPage_unset_MaxColumns(swigCPtr);
    }

    /// <summary>
    /// Wraps the element at a_index without ownership, so disposing the result never frees it and
    /// the native ColorPage keeps owning it. a_index is not range-checked in managed code.
    /// </summary>
    public Page get_Page(uint a_index) {
      Page ret = new Page(CxFModulePINVOKE.ColorPage_get_Page__SWIG_0(swigCPtr, a_index), false);
      return ret;
    }

    /// <summary>
    /// Appends a new default Page to the native list and returns the status.
    /// </summary>
    public elmx_error append_Page() {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorPage_append_Page__SWIG_0(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Appends using a_p's native pointer. A null a_p is passed as a zero pointer.
    /// </summary>
    public elmx_error append_Page(Page a_p) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorPage_append_Page__SWIG_1(swigCPtr, Page.getCPtr(a_p));
      return ret;
    }

    /// <summary>
    /// Non-owning wrapper over the last element of the native list.
    /// </summary>
    public Page back_Page() {
      Page ret = new Page(CxFModulePINVOKE.ColorPage_back_Page(swigCPtr), false);
      return ret;
    }

    /// <summary>
    /// Inserts a default Page at a_index. Any range handling happens on the native side.
    /// </summary>
    public elmx_error insert_Page(uint a_index) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorPage_insert_Page__SWIG_0(swigCPtr, a_index);
      return ret;
    }

    /// <summary>
    /// Inserts at a_index using a_p's native pointer.
    /// </summary>
    public elmx_error insert_Page(uint a_index, Page a_p) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorPage_insert_Page__SWIG_1(swigCPtr, a_index, Page.getCPtr(a_p));
      return ret;
    }

    /// <summary>
    /// Removes the element at a_index without returning a status. Page wrappers obtained earlier
    /// through get_Page or back_Page do not own that element.
    /// </summary>
    public void delete_Page(uint a_index) {
      CxFModulePINVOKE.ColorPage_delete_Page(swigCPtr, a_index);
    }

    /// <summary>
    /// Empties the native Page list.
    /// </summary>
    public void clear_Page() {
      CxFModulePINVOKE.ColorPage_clear_Page(swigCPtr);
    }

    /// <summary>
    /// Stores a at a_index and returns a non-owning wrapper for the result. A pending native
    /// exception is rethrown before the wrapper is returned.
    /// </summary>
    public Page assign_Page(uint a_index, Page a) {
      Page ret = new Page(CxFModulePINVOKE.ColorPage_assign_Page__SWIG_0(swigCPtr, a_index, Page.getCPtr(a)), false);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Number of Page elements currently in the native list.
    /// </summary>
    public uint size_Page() {
      uint ret = CxFModulePINVOKE.ColorPage_size_Page(swigCPtr);
      return ret;
    }

    public bool is_occurs_ok() {
      bool ret = CxFModulePINVOKE.ColorPage_is_occurs_ok(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Static accessor: it wraps the native namespace map without ownership and returns null when
    /// the pointer is zero.
    /// </summary>
    public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
      IntPtr cPtr = CxFModulePINVOKE.ColorPage_ns_map();
      SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
      return ret;
    }

    /// <summary>
    /// Writes the record to a file and returns the native status, with an optional debug-error
    /// object.
    /// </summary>
    public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorPage_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
      return ret;
    }

    public elmx_error marshal(string ac_file_name) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorPage_marshal__SWIG_1(swigCPtr, ac_file_name);
      return ret;
    }

    /// <summary>
    /// Writes to a native output stream. This overload checks for and rethrows a pending native
    /// exception.
    /// </summary>
    public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorPage_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Loads into the existing object from a file, returning the status instead of throwing.
    /// </summary>
    public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorPage_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
      return ret;
    }

    public elmx_error unmarshal(string ac_file_name) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorPage_unmarshal__SWIG_1(swigCPtr, ac_file_name);
      return ret;
    }

    /// <summary>
    /// Loads from ap_memory, with a_memory_size as the length passed to native code.
    /// </summary>
    public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorPage_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
      return ret;
    }

    public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorPage_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
      return ret;
    }

    /// <summary>
    /// Any-info overloads rethrow pending native exceptions, while the file and memory overloads
    /// only return a status.
    /// </summary>
    public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorPage_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public elmx_error unmarshal(c_any_info ar_any_info) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorPage_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Resets the native record in place. The pointer and ownership flag stay unchanged.
    /// </summary>
    public void reset() {
      CxFModulePINVOKE.ColorPage_reset(swigCPtr);
    }

  }
}

namespace com.privilio.v3 {
  using System;
  using System.Runtime.InteropServices;

/// <summary>
/// Members of this set are possible subsets of the sample space.
/// <br><br><em><font color="red">Pick one number from each occurs list.
/// All of these numbers make a subset.
/// No members of this set identify empty subsets.</font></em>
/// </summary> <remarks>
/// <tt><em><font color="red">colorant_group</font></em></tt>,
/// <tt><em><font color="red">wavelength_group</font></em></tt>,
/// and <tt><em><font color="red">int_list_type</font></em></tt> occur with
/// this object. <br>Here is the
/// c_SampleSet
///  portion of the
/// <tt><font color="red">.cxf</font></tt>
/// XML schema.
/// <pre>
///      &lt;xs:complexType name="sampleSet_type">
///        &lt;xs:sequence>
///          &lt;xs:choice>
///            &lt;xs:element name="colorant" type="colorant_group">
///            &lt;xs:element name="wavelength" type="wavelength_group">
///            &lt;xs:element name="index" type="int_list_type">
///          &lt;/xs:choice>
///        &lt;/xs:sequence>
///     &lt;/xs:complexType>
/// </pre>
/// </remarks>
public class c_SampleSet : IDisposable {
  /// <summary>
  /// Native object this wrapper points at; it becomes zero once Dispose has run, so every later
  /// call receives a null native pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose frees the native object. Accessor results are built with false, so
  /// disposing them never frees memory that the set or library still holds.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn true makes this wrapper responsible for deleting the native object. Pass false for
  /// objects owned elsewhere.
  /// </summary>
  internal c_SampleSet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer rather than a
  /// .NET exception being thrown here.
  /// </summary>
  internal static HandleRef getCPtr(c_SampleSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Safety net for owned objects the caller never disposes. It frees them when the garbage
  /// collector finalizes the wrapper.
  /// </summary>
  ~c_SampleSet() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking stops an explicit Dispose and another Dispose call on the same wrapper from both
    // reaching the native delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The flag is cleared before the delete, so a repeated or re-entrant Dispose can never
          // free the same native object twice.
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_c_SampleSet(swigCPtr);
        }
        // Zeroing the handle turns any later Dispose into a no-op and drops the reference that
        // kept this wrapper alive for the native call.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once the native memory is released, or was never owned, the finalizer has nothing left to
      // do.
      GC.SuppressFinalize(this);
    }
  }

  public c_SampleSet() : this(CxFModulePINVOKE.new_c_SampleSet__SWIG_0(), true) {
  }

  /// <summary>
  /// Copy constructor. Constructs a deep copy of the argument, including
  /// all of its child objects if any.
  /// </summary>
  public c_SampleSet(c_SampleSet ar_rhs) : this(CxFModulePINVOKE.new_c_SampleSet__SWIG_1(c_SampleSet.getCPtr(ar_rhs)), true) {
    // Errors raised on the native side during the copy are stored as a pending exception. They are
    // rethrown here, after the wrapper already exists.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a deep copy of the object.
  /// Note:  Remember to destroy your copy!
  /// </summary>
  public virtual c_SampleSet clone() {
    IntPtr cPtr = CxFModulePINVOKE.c_SampleSet_clone(swigCPtr);
    // A zero pointer becomes null. Otherwise the wrapper is built with ownership true, so its
    // Dispose deletes the native copy.
    c_SampleSet ret = (cPtr == IntPtr.Zero) ? null : new c_SampleSet(cPtr, true);
    return ret;
  }

  public void swap(c_SampleSet ar_rhs) {
    CxFModulePINVOKE.c_SampleSet_swap(swigCPtr, c_SampleSet.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Targeted constructor. Constructs an object that is
  /// unmarshaled from given reader.
  /// <br><em>
  /// <tt>ar_reader</tt> must be in <b>valid</b> format.
  /// If errors occurred the object will be destroyed.
  /// </em>
  /// </summary>
  public c_SampleSet(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_c_SampleSet__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Targeted constructor. Constructs an object that is
  /// unmarshaled from a file.
  /// <br><em>
  /// <tt>ar_file_name</tt> must be a formatted
  /// file name for the platform string literal.
  /// Details are described by the
  /// <a href="Filename-Format.html">Filename Format</a>
  /// repository document Display in Dynamic HTML
  /// Item 4 URI. If you have
  /// not linked the iostream module, output will not be sent to an error
  /// stream and instead be passed to the user supplied application
  /// <tt>std::set_terminate()</tt> handler.
  /// <br>Returns with error.code = error.SYSTEM_ERROR if file does not exist
  /// or there are memory allocation errors.
  /// <br>Returns with error.code = error.FORMAT_ERROR if file include bad
  /// XML or source xml does not conform to public schema.  The object will be
  /// destroyed.
  /// </em>
  /// </summary>
  public c_SampleSet(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_c_SampleSet__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  /// <summary>
  /// Targeted constructor. Constructs an object that is
  /// unmarshaled from file.
  /// <br><em>
  /// See <a href="#_details">Details</a> of the other
  /// constructors defined for this class.
  /// </em>
  /// </summary>
  public c_SampleSet(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_c_SampleSet__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Targeted constructor. Constructs an object that is
  /// unmarshaled from byte array.
  /// <br><em>
  /// <tt>ap_memory</tt> must be a formatted
  /// character string for the platform string literal.
  /// Details are described by the
  /// <a href="Content-Format.html">Content Format</a>
  /// repository document Display in Dynamic HTML
  /// Item 4 URI. If you have
  /// not linked the iostream module, output will not be sent to an error
  /// stream and instead be passed to the user supplied application
  /// <tt>std::set_terminate()</tt> handler.
  /// <br>Returns with error.code = error.FORMAT_ERROR if memory includes bad
  /// XML or source xml does not conform to public schema.  The object will be
  /// destroyed.
  /// </em>
  /// </summary>
  public c_SampleSet(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_c_SampleSet__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  /// <summary>
  /// Targeted constructor. Constructs an object that is
  /// unmarshaled from memory.
  /// <br><em>
  /// See <a href="#_details">Details</a> of the other
  /// constructors defined for this class.
  /// </em>
  /// </summary>
  public c_SampleSet(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_c_SampleSet__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public c_SampleSet(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_c_SampleSet__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public c_SampleSet(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_c_SampleSet__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Accessor. Returns requested
/// child in repeated series.
/// </summary>
public c_Obj get_Obj(uint a_index) {
    // The returned child is a non-owning view into this set. Per the remarks on delete_Obj,
    // clear_Obj and assign_Obj, those calls destroy children, so a view of a destroyed child must
    // not be used afterwards.
    c_Obj ret = new c_Obj(CxFModulePINVOKE.c_SampleSet_get_Obj__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

/// <summary>
/// Allocates a new element and appends it to the end of the series.
/// </summary>
public elmx_error append_Obj() {
    elmx_error error = (elmx_error)CxFModulePINVOKE.c_SampleSet_append_Obj__SWIG_0(swigCPtr);
    return error;
  }

/// <summary>
/// Takes ownership of an object that is already allocated.
/// If append_Obj fails the argument will be destroyed.
/// </summary>
public elmx_error append_Obj(c_Obj a_p) {
    // Ownership of the native object behind a_p passes to the set, even on failure, when it is
    // destroyed. The a_p wrapper's own flag is not changed by this call.
    elmx_error error = (elmx_error)CxFModulePINVOKE.c_SampleSet_append_Obj__SWIG_1(swigCPtr, c_Obj.getCPtr(a_p));
    return error;
  }

/// <summary>
/// Accessor. Returns last
/// child in repeated series.
/// </summary>
public c_Obj back_Obj() {
    // The result is a non-owning view, like the one get_Obj returns, and stays tied to this set's
    // lifetime.
    c_Obj ret = new c_Obj(CxFModulePINVOKE.c_SampleSet_back_Obj(swigCPtr), false);
    return ret;
  }

/// <summary>
/// Allocates a new element and inserts it into a given location
/// in the series. If locaiton is greater than occurrence limit
/// the object will not be inserted and error.not_ok will be returned.
/// </summary>
public elmx_error insert_Obj(uint a_index) {
    elmx_error error = (elmx_error)CxFModulePINVOKE.c_SampleSet_insert_Obj__SWIG_0(swigCPtr, a_index);
    return error;
  }

/// <summary>
/// Takes ownership of an object that is already allocated and inserts
/// it into a given location in the series. If locaiton is greater than
/// occurrence limit or the ownership transfer fails the argument will be
/// destroyed and error.not_ok will be returned.
/// </summary>
public elmx_error insert_Obj(uint a_index, c_Obj a_p) {
    // Ownership passes to the set as with append_Obj. Per the summary, on failure the object is
    // destroyed, so a_p must not be used after the call in either case.
    elmx_error error = (elmx_error)CxFModulePINVOKE.c_SampleSet_insert_Obj__SWIG_1(swigCPtr, a_index, c_Obj.getCPtr(a_p));
    return error;
  }

/// <summary>
/// Destroys child at location specified and erases corresponding
/// entry from the series.
/// </summary>
public void delete_Obj(uint a_index) {
    CxFModulePINVOKE.c_SampleSet_delete_Obj(swigCPtr, a_index);
  }

  /// <summary>
  /// Destroys all children in the series and erases corresponding
  /// entries from the series.
  /// </summary>
  public void clear_Obj() {
    CxFModulePINVOKE.c_SampleSet_clear_Obj(swigCPtr);
  }

  /// <summary>
  /// Assignment operator. Child object within this series is destroyed
  /// then object passed is cloned and added at given location.
  /// May return <tt>null</tt> on memory error.
  /// </summary>
  public c_Obj assign_Obj(uint a_index, c_Obj a) {
    // The result points at the clone stored in the set and does not own it. The pending exception
    // is checked only after the wrapper is built.
    c_Obj ret = new c_Obj(CxFModulePINVOKE.c_SampleSet_assign_Obj__SWIG_0(swigCPtr, a_index, c_Obj.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Accessor. Returns count of rows.
/// </summary>
public uint size_Obj() {
    // Indexes for get_Obj, delete_Obj and assign_Obj are zero-based, so a count of 3 allows
    // indexes 0, 1 and 2.
    uint ret = CxFModulePINVOKE.c_SampleSet_size_Obj(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.c_SampleSet_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the xml namespace map used by the marshal routines.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.c_SampleSet_ns_map();
    // Shared static data of the library. The wrapper is non-owning, so disposing it frees nothing.
    // A zero pointer yields null.
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

/// <summary>
/// Marshals a serialized copy of this object to a file.
/// </summary>
public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    // The native error code is returned as the elmx_error enum rather than thrown. Callers must
    // test the result.
    elmx_error error = (elmx_error)CxFModulePINVOKE.c_SampleSet_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return error;
  }

  /// <summary>
  /// Marshal file without debug error stream parameter.
  /// </summary>
  public elmx_error marshal(string ac_file_name) {
    elmx_error error = (elmx_error)CxFModulePINVOKE.c_SampleSet_marshal__SWIG_1(swigCPtr, ac_file_name);
    return error;
  }

  /// <summary>
  /// Marshals a serialized copy of this object to an output stream.
  /// <em>
  /// If you manipulate text in your objects they need to have UTF-8 data.
  /// You will need to include a tool to convert from your codeset to
  /// output Unicode when using the non-marshal client interface.
  /// Marshal will handle the conversion for your with the
  /// host_c_string_to_utf8 and utf8_to_host_c_string in the
  /// element_c_char_star.
  /// </em>
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error error = (elmx_error)CxFModulePINVOKE.c_SampleSet_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    // Stream failures on the native side surface as a thrown exception. Error codes still come
    // back in the return value.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return error;
  }

/// <summary>
/// Unmarshals an object from a file name.
/// </summary>
public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    // Reads into this existing object. The returned code reports failure, and no exception is
    // thrown for it.
    elmx_error error = (elmx_error)CxFModulePINVOKE.c_SampleSet_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return error;
  }

/// <summary>
/// Unmarshal file without debug error stream parameter.
/// </summary>
public elmx_error unmarshal(string ac_file_name) {
    elmx_error error = (elmx_error)CxFModulePINVOKE.c_SampleSet_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return error;
  }

/// <summary>
/// Unmarshals an object from memory.
/// </summary>
public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error error = (elmx_error)CxFModulePINVOKE.c_SampleSet_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return error;
  }

/// <summary>
/// Unmarshal memory without debug error stream parameter.
/// </summary>
public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error error = (elmx_error)CxFModulePINVOKE.c_SampleSet_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return error;
  }

  /// <summary>
  /// Unmarshals an object from a DOM node.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error error = (elmx_error)CxFModulePINVOKE.c_SampleSet_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    // DOM input may raise native exceptions, which are rethrown here after the error code has been
    // read.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return error;
  }

  /// <summary>
  /// Unmarshal DOM with no debug error stream parameter.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error error = (elmx_error)CxFModulePINVOKE.c_SampleSet_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return error;
  }

  /// <summary>
  /// Resets this object to a pristine state.
  /// </summary>
  public void reset() {
    // Child views obtained earlier may refer to children that reset discards. Fetch them again
    // afterwards.
    CxFModulePINVOKE.c_SampleSet_reset(swigCPtr);
  }

}
}

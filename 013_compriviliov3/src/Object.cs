/*
 * Wraps a native CxF object behind a managed handle so callers can read and write its fields, its
 * nested colour, attribute and tag collections, and load or save it through native marshal and
 * unmarshal calls. Each member forwards the stored handle to a CxFModulePINVOKE entry point and
 * turns the result back into a string, an elmx_error code or a wrapper object. The swigCMemOwn
 * flag decides whether Dispose or the finalizer deletes the native object. Wrappers returned by
 * the getters and assign methods are built without ownership. Calls followed by a
 * SWIGPendingException check rethrow, in managed code, any error the native side recorded during
 * that call.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Dispose should be called when the object is no longer needed; otherwise native memory is freed
/// only when the finalizer runs.
/// </summary>
public class Object : IDisposable {
  /// <summary>
  /// HandleRef holds both the native pointer and this wrapper, so the wrapper stays reachable until
  /// the native call that uses it returns. It becomes IntPtr.Zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only for objects this wrapper created, such as those from the public constructors or
  /// clone. When false, Dispose clears the handle but deletes nothing.
  /// </summary>
  protected bool swigCMemOwn;

  internal Object(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so optional arguments such as ap_debug_error can be
  /// passed as null to the native entry points.
  /// </summary>
  internal static HandleRef getCPtr(Object obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer reuses Dispose. Because Dispose checks for a zero handle, a later explicit
  /// Dispose does nothing more.
  /// </summary>
  ~Object() {
    Dispose();
  }

  /// <summary>
  /// Derived wrappers can override this. The lock keeps two threads from deleting the same native
  /// pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The flag is cleared before the delete call, so a second pass through this branch
          // cannot delete the object again.
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_Object(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so the finalizer is not queued after an
      // explicit Dispose.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The chained constructor stores the new native pointer with ownership set to true, so this
  /// wrapper is responsible for deleting it.
  /// </summary>
  public Object() : this(CxFModulePINVOKE.new_Object__SWIG_0(), true) {
  }

  /// <summary>
  /// Passing null for ar_rhs sends a zero pointer. Any error the native copy records is thrown
  /// after the handle has been stored, and the finalizer can still release that handle.
  /// </summary>
  public Object(Object ar_rhs) : this(CxFModulePINVOKE.new_Object__SWIG_1(Object.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The clone gets its own owning wrapper. For example, disposing the original leaves the clone's
  /// handle unchanged. A zero pointer from native code gives null.
  /// </summary>
  public virtual Object clone() {
    IntPtr cPtr = CxFModulePINVOKE.Object_clone(swigCPtr);
    Object ret = (cPtr == IntPtr.Zero) ? null : new Object(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Only the two native objects take part in the swap. Both wrappers keep their own handles and
  /// ownership flags.
  /// </summary>
  public void swap(Object ar_rhs) {
    CxFModulePINVOKE.Object_swap(swigCPtr, Object.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the object from an existing reader, with ap_error passed through to the native
  /// constructor. A recorded native exception is rethrown.
  /// </summary>
  public Object(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Object__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads from the named file. This overload and the three after it do not check for a pending
  /// exception, so a failure can be seen only through ap_error.
  /// </summary>
  public Object(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Object__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public Object(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Object__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// ap_memory is passed as a string together with an explicit length. a_memory_size is sent
  /// unchanged, so it must match the data the caller means to parse.
  /// </summary>
  public Object(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Object__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public Object(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Object__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public Object(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Object__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Object(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Object__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native side returns a BSTR. It is copied into a managed string and then freed here, so the
  /// caller gets an independent copy.
  /// </summary>
  public string get_ObjectType() {
    IntPtr ret = CxFModulePINVOKE.Object_get_ObjectType(swigCPtr);
    string strRet = Marshal.PtrToStringBSTR(ret);
    Marshal.FreeBSTR(ret);
    return strRet;
  }

  /// <summary>
  /// The elmx_error result is the native status code, cast to the managed enum. A recorded native
  /// exception takes precedence and is thrown instead.
  /// </summary>
  public elmx_error set_ObjectType(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Object_set_ObjectType(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_Name() {
    IntPtr ret = CxFModulePINVOKE.Object_get_Name(swigCPtr);
    string strRet = Marshal.PtrToStringBSTR(ret);
    Marshal.FreeBSTR(ret);
    return strRet;
  }

  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Object_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_Id() {
    IntPtr ret = CxFModulePINVOKE.Object_get_Id(swigCPtr);
    string strRet = Marshal.PtrToStringBSTR(ret);
    Marshal.FreeBSTR(ret);
    return strRet;
  }

  public elmx_error set_Id(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Object_set_Id(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_GUID() {
    IntPtr ret = CxFModulePINVOKE.Object_get_GUID(swigCPtr);
    string strRet = Marshal.PtrToStringBSTR(ret);
    Marshal.FreeBSTR(ret);
    return strRet;
  }

  public elmx_error set_GUID(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Object_set_GUID(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Optional fields such as GUID and Comment have isset and unset methods. Use isset to tell an
  /// absent value apart from one that get returns.
  /// </summary>
  public bool isset_GUID() {
    bool ret = CxFModulePINVOKE.Object_isset_GUID(swigCPtr);
    return ret;
  }

  public void unset_GUID() {
    CxFModulePINVOKE.Object_unset_GUID(swigCPtr);
  }

  /// <summary>
  /// The returned c_datetime does not own its pointer, so disposing it leaves the field in place.
  /// </summary>
  public c_datetime get_CreationDate() {
    c_datetime ret = new c_datetime(CxFModulePINVOKE.Object_get_CreationDate__SWIG_0(swigCPtr), false);
    return ret;
  }

  public elmx_error set_CreationDate(c_datetime a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Object_set_CreationDate(swigCPtr, c_datetime.getCPtr(a));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_Comment() {
    IntPtr ret = CxFModulePINVOKE.Object_get_Comment(swigCPtr);
    string strRet = Marshal.PtrToStringBSTR(ret);
    Marshal.FreeBSTR(ret);
    return strRet;
  }

  public elmx_error set_Comment(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Object_set_Comment(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Comment() {
    bool ret = CxFModulePINVOKE.Object_isset_Comment(swigCPtr);
    return ret;
  }

  public void unset_Comment() {
    CxFModulePINVOKE.Object_unset_Comment(swigCPtr);
  }

  /// <summary>
  /// This and the other nested getters return non-owning wrappers around native data held for this
  /// object. Changes made through them act on that data, not on a copy.
  /// </summary>
  public ColorValues get_ColorValues() {
    ColorValues ret = new ColorValues(CxFModulePINVOKE.Object_get_ColorValues__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// The result is a non-owning wrapper around the native value returned after the assignment, not
  /// the argument a.
  /// </summary>
  public ColorValues assign_ColorValues(ColorValues a) {
    ColorValues ret = new ColorValues(CxFModulePINVOKE.Object_assign_ColorValues__SWIG_0(swigCPtr, ColorValues.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_ColorValues() {
    bool ret = CxFModulePINVOKE.Object_isset_ColorValues(swigCPtr);
    return ret;
  }

  public void unset_ColorValues() {
    CxFModulePINVOKE.Object_unset_ColorValues(swigCPtr);
  }

  public ColorDifferenceValues get_ColorDifferenceValues() {
    ColorDifferenceValues ret = new ColorDifferenceValues(CxFModulePINVOKE.Object_get_ColorDifferenceValues__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ColorDifferenceValues assign_ColorDifferenceValues(ColorDifferenceValues a) {
    ColorDifferenceValues ret = new ColorDifferenceValues(CxFModulePINVOKE.Object_assign_ColorDifferenceValues__SWIG_0(swigCPtr, ColorDifferenceValues.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_ColorDifferenceValues() {
    bool ret = CxFModulePINVOKE.Object_isset_ColorDifferenceValues(swigCPtr);
    return ret;
  }

  public void unset_ColorDifferenceValues() {
    CxFModulePINVOKE.Object_unset_ColorDifferenceValues(swigCPtr);
  }

  public DeviceColorValues get_DeviceColorValues() {
    DeviceColorValues ret = new DeviceColorValues(CxFModulePINVOKE.Object_get_DeviceColorValues__SWIG_0(swigCPtr), false);
    return ret;
  }

  public DeviceColorValues assign_DeviceColorValues(DeviceColorValues a) {
    DeviceColorValues ret = new DeviceColorValues(CxFModulePINVOKE.Object_assign_DeviceColorValues__SWIG_0(swigCPtr, DeviceColorValues.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_DeviceColorValues() {
    bool ret = CxFModulePINVOKE.Object_isset_DeviceColorValues(swigCPtr);
    return ret;
  }

  public void unset_DeviceColorValues() {
    CxFModulePINVOKE.Object_unset_DeviceColorValues(swigCPtr);
  }

  /// <summary>
  /// a_index selects one entry of the tag list. size_TagCollection gives the current count.
  /// </summary>
  public TagCollection get_TagCollection(uint a_index) {
    TagCollection ret = new TagCollection(CxFModulePINVOKE.Object_get_TagCollection__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// Unlike the assign methods, the append, insert, delete and clear calls report only through
  /// their return value or not at all. None of them checks for a pending native exception.
  /// </summary>
  public elmx_error append_TagCollection() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Object_append_TagCollection__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_TagCollection(TagCollection a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Object_append_TagCollection__SWIG_1(swigCPtr, TagCollection.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Returns a non-owning wrapper for the last entry, as chosen by the native back call.
  /// </summary>
  public TagCollection back_TagCollection() {
    TagCollection ret = new TagCollection(CxFModulePINVOKE.Object_back_TagCollection(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_TagCollection(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Object_insert_TagCollection__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_TagCollection(uint a_index, TagCollection a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Object_insert_TagCollection__SWIG_1(swigCPtr, a_index, TagCollection.getCPtr(a_p));
    return ret;
  }

  public void delete_TagCollection(uint a_index) {
    CxFModulePINVOKE.Object_delete_TagCollection(swigCPtr, a_index);
  }

  public void clear_TagCollection() {
    CxFModulePINVOKE.Object_clear_TagCollection(swigCPtr);
  }

  /// <summary>
  /// Replaces the entry at a_index with a. The returned wrapper does not own its pointer, and a
  /// recorded native error is thrown.
  /// </summary>
  public TagCollection assign_TagCollection(uint a_index, TagCollection a) {
    TagCollection ret = new TagCollection(CxFModulePINVOKE.Object_assign_TagCollection__SWIG_0(swigCPtr, a_index, TagCollection.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_TagCollection() {
    uint ret = CxFModulePINVOKE.Object_size_TagCollection(swigCPtr);
    return ret;
  }

  public PhysicalAttributes get_PhysicalAttributes() {
    PhysicalAttributes ret = new PhysicalAttributes(CxFModulePINVOKE.Object_get_PhysicalAttributes__SWIG_0(swigCPtr), false);
    return ret;
  }

  public PhysicalAttributes assign_PhysicalAttributes(PhysicalAttributes a) {
    PhysicalAttributes ret = new PhysicalAttributes(CxFModulePINVOKE.Object_assign_PhysicalAttributes__SWIG_0(swigCPtr, PhysicalAttributes.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_PhysicalAttributes() {
    bool ret = CxFModulePINVOKE.Object_isset_PhysicalAttributes(swigCPtr);
    return ret;
  }

  public void unset_PhysicalAttributes() {
    CxFModulePINVOKE.Object_unset_PhysicalAttributes(swigCPtr);
  }

  /// <summary>
  /// Returns the native result of the occurrence check as a plain bool, with no error code.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.Object_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static, so no handle is needed. A zero pointer gives null; otherwise the wrapper does not own
  /// the map.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.Object_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Writes to the named file. The overloads without ap_debug_error call a separate native entry
  /// point rather than passing null.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Object_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Object_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Writes to a native output stream wrapper. Only this marshal overload rethrows a pending native
  /// exception.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Object_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Object_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Object_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Loads into this existing object from memory. As with the constructor, a_memory_size is passed
  /// as given.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Object_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Object_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// The c_any_info overloads rethrow native exceptions; the file and memory overloads report only
  /// through elmx_error.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Object_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Object_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls the native reset on the same handle. Ownership and the wrapper itself are unchanged.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.Object_reset(swigCPtr);
  }

}

}

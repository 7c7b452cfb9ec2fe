/*
 * Wraps a native collection that has a Name string and an ordered list of Tag items, forwarding
 * each operation through CxFModulePINVOKE. Ownership follows swigCMemOwn: the public constructors
 * and clone own their native object and delete it on Dispose or finalization. Items are reached by
 * a uint index or at the back, and can be appended, inserted, assigned, deleted or cleared, with
 * size_Tag giving the count. Every Tag the collection returns is built with ownership false,
 * unlike the collection wrappers created here. The object can be filled from XML via the
 * constructors or unmarshal, and written back with marshal.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;
public class TagCollection : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the whole length of each native call that uses the
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only for wrappers that must delete their native object; cleared in Dispose before
  /// deleting.
  /// </summary>
  protected bool swigCMemOwn;

  internal TagCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so a null collection is handed to native code as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(TagCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TagCollection() {
    Dispose();
  }

  /// <summary>
  /// Repeat calls are harmless: the flag is cleared and the handle zeroed on the first call, and
  /// the lock prevents two threads from deleting the same pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_TagCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public TagCollection() : this(CxFModulePINVOKE.new_TagCollection__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies ar_rhs natively; a queued native exception is rethrown only after this wrapper owns the
  /// new pointer.
  /// </summary>
  public TagCollection(TagCollection ar_rhs) : this(CxFModulePINVOKE.new_TagCollection__SWIG_1(TagCollection.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Null when the native copy returns a zero pointer; otherwise the caller owns the copy and
  /// should dispose it.
  /// </summary>
  public virtual TagCollection clone() {
    IntPtr cPtr = CxFModulePINVOKE.TagCollection_clone(swigCPtr);
    TagCollection ret = (cPtr == IntPtr.Zero) ? null : new TagCollection(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Exchanges the native contents only; each wrapper keeps its own pointer and ownership flag.
  /// </summary>
  public void swap(TagCollection ar_rhs) {
    CxFModulePINVOKE.TagCollection_swap(swigCPtr, TagCollection.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Status is written through ap_error, so callers check it after construction; a queued native
  /// exception is rethrown.
  /// </summary>
  public TagCollection(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_TagCollection__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// File and memory forms skip the pending-exception check made by the reader and c_any_info
  /// forms.
  /// </summary>
  public TagCollection(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_TagCollection__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public TagCollection(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_TagCollection__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public TagCollection(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_TagCollection__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public TagCollection(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_TagCollection__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public TagCollection(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_TagCollection__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public TagCollection(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_TagCollection__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies the returned BSTR into a managed string and frees it here, so no native string is left
  /// behind.
  /// </summary>
  public string get_Name() {
    IntPtr p = CxFModulePINVOKE.TagCollection_get_Name(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(p);
    Marshal.FreeBSTR(p);
    return ret;
  }

  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TagCollection_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// a_index is passed unchanged with no range check here; being uint, it cannot carry a negative
  /// value. The Tag is built with ownership false, so disposing it does not delete the item.
  /// </summary>
  public Tag get_Tag(uint a_index) {
    Tag ret = new Tag(CxFModulePINVOKE.TagCollection_get_Tag__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// Returns status only; back_Tag gives access to the newly added item.
  /// </summary>
  public elmx_error append_Tag() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TagCollection_append_Tag__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the native status; no exception check is made here.
  /// </summary>
  public elmx_error append_Tag(Tag a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TagCollection_append_Tag__SWIG_1(swigCPtr, Tag.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Built with ownership false, like get_Tag, so this wrapper never deletes the item.
  /// </summary>
  public Tag back_Tag() {
    Tag ret = new Tag(CxFModulePINVOKE.TagCollection_back_Tag(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// The index goes to native code as given; the status reports the outcome.
  /// </summary>
  public elmx_error insert_Tag(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TagCollection_insert_Tag__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_Tag(uint a_index, Tag a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TagCollection_insert_Tag__SWIG_1(swigCPtr, a_index, Tag.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Returns nothing, so this call reports no failure for the index.
  /// </summary>
  public void delete_Tag(uint a_index) {
    CxFModulePINVOKE.TagCollection_delete_Tag(swigCPtr, a_index);
  }

  public void clear_Tag() {
    CxFModulePINVOKE.TagCollection_clear_Tag(swigCPtr);
  }

  /// <summary>
  /// Returns a non-owning Tag for the assigned slot; a queued native exception is rethrown before
  /// it is handed back.
  /// </summary>
  public Tag assign_Tag(uint a_index, Tag a) {
    Tag ret = new Tag(CxFModulePINVOKE.TagCollection_assign_Tag__SWIG_0(swigCPtr, a_index, Tag.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The count as a uint; valid get_Tag indexes run from 0 to this value minus one.
  /// </summary>
  public uint size_Tag() {
    uint ret = CxFModulePINVOKE.TagCollection_size_Tag(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Result of the native occurrence check, returned unchanged.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.TagCollection_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static; a zero pointer yields null, and the wrapper is created with ownership false so it
  /// never deletes the map.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.TagCollection_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Writes this collection to a file; the status is returned rather than thrown.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TagCollection_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TagCollection_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TagCollection_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reloads this existing object from a file, returning the read status.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TagCollection_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TagCollection_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// a_memory_size goes to the native call unchanged, without being checked against ap_memory.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TagCollection_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TagCollection_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TagCollection_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.TagCollection_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwarded to native code with no status returned.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.TagCollection_reset(swigCPtr);
  }

}

}

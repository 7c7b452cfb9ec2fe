/*
 * Wraps a native object holding a Name, WLStart and List_Increment values, an indexed list of
 * doubles called SPDList and a collection of SpectralPoint entries, and forwards each operation to
 * CxFModulePINVOKE through the stored native pointer. Objects built by the public constructors own
 * their native object and delete it on Dispose or finalization. The internal constructor adopts a
 * pointer with an ownership flag chosen by the caller. SpectralPoint results come back as
 * non-owning wrappers, so disposing one never deletes the native entry. Setters, list mutators and
 * marshal/unmarshal return elmx_error codes, and selected calls rethrow exceptions the native side
 * recorded through SWIGPendingException.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v3 {
using System;
using System.Runtime.InteropServices;

public class CustomIlluminant : IDisposable {
  /// <summary>
  /// HandleRef pairing the native pointer with this wrapper, which keeps the wrapper reachable
  /// during each P/Invoke call. Dispose swaps it for a zero handle.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native object. Dispose resets it to false before deleting,
  /// which prevents a double delete on repeated calls.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps a pointer obtained elsewhere without copying it; cMemoryOwn chooses whether this wrapper
  /// later deletes it.
  /// </summary>
  internal CustomIlluminant(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Turns a null wrapper into a zero handle, so passing null where a CustomIlluminant is expected
  /// reaches the native side as a null pointer.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(CustomIlluminant obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when no explicit Dispose happened, because Dispose calls SuppressFinalize.
  /// </summary>
  ~CustomIlluminant() {
    Dispose();
  }

  /// <summary>
  /// The lock keeps two Dispose calls on this wrapper from interleaving. Trace: an owned, live
  /// wrapper deletes the native object and then zeroes the handle; any later call sees the zero
  /// handle and only suppresses finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_CustomIlluminant(swigCPtr);
        }
        // Zeroing the handle also applies to non-owning wrappers, so they stop referring to native
        // memory they do not control.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a new native object owned by this wrapper.
  /// </summary>
  public CustomIlluminant() : this(CxFModulePINVOKE.new_CustomIlluminant__SWIG_0(), true) {
  }

  /// <summary>
  /// Makes an owned native copy of ar_rhs; an exception recorded during the copy is rethrown right
  /// after.
  /// </summary>
  public CustomIlluminant(CustomIlluminant ar_rhs) : this(CxFModulePINVOKE.new_CustomIlluminant__SWIG_1(CustomIlluminant.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual CustomIlluminant clone() {
    IntPtr cPtr = CxFModulePINVOKE.CustomIlluminant_clone(swigCPtr);
    // The clone is wrapped with ownership true, so this wrapper deletes the native copy on Dispose;
    // a zero pointer becomes null.
    CustomIlluminant ret = (cPtr == IntPtr.Zero) ? null : new CustomIlluminant(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Only the native contents are exchanged; both wrappers keep their own pointers and ownership
  /// flags unchanged.
  /// </summary>
  public void swap(CustomIlluminant ar_rhs) {
    CxFModulePINVOKE.CustomIlluminant_swap(swigCPtr, CustomIlluminant.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Any status from this construction can only come back through the ap_error pointer, since a
  /// constructor has no elmx_error return.
  /// </summary>
  public CustomIlluminant(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CustomIlluminant__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The file and memory constructors do not check SWIGPendingException after the native call.
  /// </summary>
  public CustomIlluminant(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_CustomIlluminant__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public CustomIlluminant(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CustomIlluminant__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// The string buffer and its size go to the native side as separate arguments.
  /// </summary>
  public CustomIlluminant(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_CustomIlluminant__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public CustomIlluminant(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CustomIlluminant__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Constructs from an any-info source and rethrows any exception the native side recorded
  /// meanwhile.
  /// </summary>
  public CustomIlluminant(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_CustomIlluminant__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CustomIlluminant(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CustomIlluminant__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies the returned BSTR into a managed string and then frees the BSTR, so no native string
  /// outlives this call.
  /// </summary>
  public string get_Name() {
    IntPtr cPtr = CxFModulePINVOKE.CustomIlluminant_get_Name(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  /// <summary>
  /// If the native side recorded an exception, it is thrown here in place of the elmx_error status.
  /// </summary>
  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomIlluminant_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.CustomIlluminant_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.CustomIlluminant_unset_Name(swigCPtr);
  }

  /// <summary>
  /// WLStart and List_Increment are 16-bit signed values, each with its own isset/unset pair.
  /// </summary>
  public short get_WLStart() {
    short ret = CxFModulePINVOKE.CustomIlluminant_get_WLStart(swigCPtr);
    return ret;
  }

  public elmx_error set_WLStart(short a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomIlluminant_set_WLStart(swigCPtr, a);
    return ret;
  }

  public bool isset_WLStart() {
    bool ret = CxFModulePINVOKE.CustomIlluminant_isset_WLStart(swigCPtr);
    return ret;
  }

  public void unset_WLStart() {
    CxFModulePINVOKE.CustomIlluminant_unset_WLStart(swigCPtr);
  }

  public short get_List_Increment() {
    short ret = CxFModulePINVOKE.CustomIlluminant_get_List_Increment(swigCPtr);
    return ret;
  }

  public elmx_error set_List_Increment(short a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomIlluminant_set_List_Increment(swigCPtr, a);
    return ret;
  }

  public bool isset_List_Increment() {
    bool ret = CxFModulePINVOKE.CustomIlluminant_isset_List_Increment(swigCPtr);
    return ret;
  }

  public void unset_List_Increment() {
    CxFModulePINVOKE.CustomIlluminant_unset_List_Increment(swigCPtr);
  }

  /// <summary>
  /// The index goes straight to the native call with no range check in managed code; being uint, it
  /// cannot be negative.
  /// </summary>
  public double get_SPDList(uint a_index) {
    double ret = CxFModulePINVOKE.CustomIlluminant_get_SPDList(swigCPtr, a_index);
    return ret;
  }

  /// <summary>
  /// Overwrites the entry at a_index, unlike insert_SPDList, which takes the same arguments.
  /// </summary>
  public elmx_error set_SPDList(uint a_index, double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomIlluminant_set_SPDList(swigCPtr, a_index, a);
    return ret;
  }

  /// <summary>
  /// Adds a value after the current last entry; the result is reported only as elmx_error.
  /// </summary>
  public elmx_error append_SPDList(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomIlluminant_append_SPDList(swigCPtr, a);
    return ret;
  }

  public elmx_error insert_SPDList(uint a_index, double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomIlluminant_insert_SPDList(swigCPtr, a_index, a);
    return ret;
  }

  /// <summary>
  /// Returns no status, so the native side gives no feedback about the index.
  /// </summary>
  public void delete_SPDList(uint a_index) {
    CxFModulePINVOKE.CustomIlluminant_delete_SPDList(swigCPtr, a_index);
  }

  public void clear_SPDList() {
    CxFModulePINVOKE.CustomIlluminant_clear_SPDList(swigCPtr);
  }

  /// <summary>
  /// Count of SPDList entries, read from the native side on every call rather than cached.
  /// </summary>
  public uint size_SPDList() {
    uint ret = CxFModulePINVOKE.CustomIlluminant_size_SPDList(swigCPtr);
    return ret;
  }

  /// <summary>
  /// SPDList has separate isset and size queries, each answered by its own native call.
  /// </summary>
  public bool isset_SPDList() {
    bool ret = CxFModulePINVOKE.CustomIlluminant_isset_SPDList(swigCPtr);
    return ret;
  }

  public void unset_SPDList() {
    CxFModulePINVOKE.CustomIlluminant_unset_SPDList(swigCPtr);
  }

  /// <summary>
  /// Wrapped without ownership and without a zero-pointer check, so the result is never null,
  /// unlike clone or ns_map. Disposing it leaves the native entry in place.
  /// </summary>
  public SpectralPoint get_SpectralPoint(uint a_index) {
    SpectralPoint ret = new SpectralPoint(CxFModulePINVOKE.CustomIlluminant_get_SpectralPoint__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// Appends an entry without copying one from the caller, through a different native entry point
  /// than the overload below.
  /// </summary>
  public elmx_error append_SpectralPoint() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomIlluminant_append_SpectralPoint__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// a_p is passed by native pointer, and a null a_p becomes a null pointer. The ownership flag of
  /// a_p's wrapper is not changed by this call.
  /// </summary>
  public elmx_error append_SpectralPoint(SpectralPoint a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomIlluminant_append_SpectralPoint__SWIG_1(swigCPtr, SpectralPoint.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Like get_SpectralPoint, returns a non-owning wrapper that is never null.
  /// </summary>
  public SpectralPoint back_SpectralPoint() {
    SpectralPoint ret = new SpectralPoint(CxFModulePINVOKE.CustomIlluminant_back_SpectralPoint(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// The overloads with and without a_p reach separate native entry points; neither checks for a
  /// pending exception.
  /// </summary>
  public elmx_error insert_SpectralPoint(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomIlluminant_insert_SpectralPoint__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_SpectralPoint(uint a_index, SpectralPoint a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomIlluminant_insert_SpectralPoint__SWIG_1(swigCPtr, a_index, SpectralPoint.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Removes by index and reports no status back to the caller.
  /// </summary>
  public void delete_SpectralPoint(uint a_index) {
    CxFModulePINVOKE.CustomIlluminant_delete_SpectralPoint(swigCPtr, a_index);
  }

  public void clear_SpectralPoint() {
    CxFModulePINVOKE.CustomIlluminant_clear_SpectralPoint(swigCPtr);
  }

  /// <summary>
  /// Returns a non-owning wrapper over the native pointer the assignment yields. A pending native
  /// exception is rethrown before that wrapper is returned.
  /// </summary>
  public SpectralPoint assign_SpectralPoint(uint a_index, SpectralPoint a) {
    SpectralPoint ret = new SpectralPoint(CxFModulePINVOKE.CustomIlluminant_assign_SpectralPoint__SWIG_0(swigCPtr, a_index, SpectralPoint.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Counts SpectralPoint entries, independently of size_SPDList.
  /// </summary>
  public uint size_SpectralPoint() {
    uint ret = CxFModulePINVOKE.CustomIlluminant_size_SpectralPoint(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Evaluated entirely on the native side with nothing checked in managed code.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.CustomIlluminant_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static call with no instance pointer. The non-owning result means disposing it never deletes
  /// the native map, and a zero pointer gives null.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.CustomIlluminant_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Writes this object to the named file; failure shows up only in the returned elmx_error.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomIlluminant_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomIlluminant_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Writes through a native stream wrapper. A null ar_sos becomes a null pointer, and a recorded
  /// native exception is rethrown before the status is returned.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomIlluminant_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills this existing native object in place, so the wrapper's pointer and ownership flag do not
  /// change.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomIlluminant_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomIlluminant_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Reads from a string buffer whose size is supplied separately rather than taken from the
  /// string's length.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomIlluminant_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomIlluminant_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// The any-info overloads are the only unmarshal forms here that rethrow a pending native
  /// exception.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomIlluminant_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomIlluminant_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Affects only the native object. The wrapper stays usable and keeps its ownership, so Dispose
  /// still deletes the object if the wrapper owns it.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.CustomIlluminant_reset(swigCPtr);
  }

}

}

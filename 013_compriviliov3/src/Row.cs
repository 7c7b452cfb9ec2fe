/*
 * Wraps a native Row object through P/Invoke calls, keeping its pointer in a HandleRef plus an
 * ownership flag that decides whether Dispose or the finalizer deletes it. Constructors build the
 * native row empty, as a copy, or by reading from an XML reader, a file, a memory buffer or a
 * c_any_info. Instance methods then read and edit Name, NumColumns and an indexed Obj collection,
 * or marshal and unmarshal the row. Some calls check SWIGPendingException afterwards and rethrow
 * what the native side recorded, while the rest report only through the returned elmx_error.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class Row : IDisposable {
  /// <summary>
  /// Native pointer, set to zero by Dispose; HandleRef keeps this wrapper reachable during each
  /// native call, so the finalizer cannot delete the object mid-call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; every public constructor passes true.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Shared by all constructors; the pointer is stored as given, so a zero pointer yields a wrapper
  /// whose later native calls receive null.
  /// </summary>
  internal Row(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null Row becomes a zero pointer, so passing null to a native method sends a null pointer
  /// instead of throwing here.
  /// </summary>
  internal static HandleRef getCPtr(Row obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~Row() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only when owned, and clears the flag first so a repeat call cannot
  /// delete it twice; zeroing the handle makes later Dispose calls do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_Row(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Row() : this(CxFModulePINVOKE.new_Row__SWIG_0(), true) {
  }

  /// <summary>
  /// A null ar_rhs reaches the native copy as a zero pointer; any error it records is rethrown here
  /// after the wrapper exists.
  /// </summary>
  public Row(Row ar_rhs) : this(CxFModulePINVOKE.new_Row__SWIG_1(Row.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual Row clone() {
    // The native side allocates a new object independent of this one.
    IntPtr cPtr = CxFModulePINVOKE.Row_clone(swigCPtr);
    // Wrapped with cMemoryOwn true, so disposing the returned Row deletes the native
    // object; a zero pointer comes back as null rather than an empty Row.
    Row ret = (cPtr == IntPtr.Zero) ? null : new Row(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Only the two native pointers are passed; neither wrapper's pointer or ownership flag changes.
  /// </summary>
  public void swap(Row ar_rhs) {
    CxFModulePINVOKE.Row_swap(swigCPtr, Row.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Row(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Row__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the copy, reader and c_any_info forms, the file and memory constructors do not check
  /// for a pending native exception.
  /// </summary>
  public Row(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Row__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public Row(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Row__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// a_memory_size travels separately from the string, so the native side reads that many units
  /// rather than relying on the string's own length.
  /// </summary>
  public Row(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Row__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public Row(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Row__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public Row(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Row__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Row(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Row__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_Name() {
    IntPtr p = CxFModulePINVOKE.Row_get_Name(swigCPtr);
    // The native call hands back a BSTR that is copied into a managed string and freed at once, so
    // the caller holds nothing native.
    string str = Marshal.PtrToStringBSTR(p);
    Marshal.FreeBSTR(p);
    return str;
  }

  public elmx_error set_Name(string a) {
    // Returns a status code, yet can also throw if the native side recorded an exception.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Row_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public short get_NumColumns() {
    short ret = CxFModulePINVOKE.Row_get_NumColumns(swigCPtr);
    return ret;
  }

  public elmx_error set_NumColumns(short a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Row_set_NumColumns(swigCPtr, a);
    return ret;
  }

  public Obj get_Obj(uint a_index) {
    // Built with cMemoryOwn false: disposing the returned Obj deletes nothing, since its pointer
    // refers to an element this Row holds.
    Obj ret = new Obj(CxFModulePINVOKE.Row_get_Obj__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_Obj() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Row_append_Obj__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_Obj(Obj a_p) {
    // Obj.getCPtr turns a null a_p into a zero pointer for the native call.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Row_append_Obj__SWIG_1(swigCPtr, Obj.getCPtr(a_p));
    return ret;
  }

  public Obj back_Obj() {
    // Non-owning like get_Obj, so it refers to the element stored inside this row.
    Obj ret = new Obj(CxFModulePINVOKE.Row_back_Obj(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_Obj(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Row_insert_Obj__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_Obj(uint a_index, Obj a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Row_insert_Obj__SWIG_1(swigCPtr, a_index, Obj.getCPtr(a_p));
    return ret;
  }

  public void delete_Obj(uint a_index) {
    CxFModulePINVOKE.Row_delete_Obj(swigCPtr, a_index);
  }

  public void clear_Obj() {
    CxFModulePINVOKE.Row_clear_Obj(swigCPtr);
  }

  public Obj assign_Obj(uint a_index, Obj a) {
    // Returns a non-owning wrapper over the element at a_index after assignment, and rethrows any
    // recorded native error.
    Obj ret = new Obj(CxFModulePINVOKE.Row_assign_Obj__SWIG_0(swigCPtr, a_index, Obj.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_Obj() {
    // Unsigned count, so with an empty row it is 0 and an index loop such as i < size_Obj() runs
    // zero times.
    uint ret = CxFModulePINVOKE.Row_size_Obj(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.Row_is_occurs_ok(swigCPtr);
    return ret;
  }

  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    // Static and non-owning: the map is never deleted through this wrapper, and a zero pointer
    // comes back as null.
    IntPtr cPtr = CxFModulePINVOKE.Row_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    // The file-name forms return only a status code; only the ostream form checks for a pending
    // exception.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Row_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Row_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Row_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    // Loads into this existing row rather than building a new one; failures appear only in the
    // returned code.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Row_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Row_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Row_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Row_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    // The c_any_info forms of unmarshal are the only ones that rethrow a pending native exception.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Row_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Row_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void reset() {
    // Acts on the native object only; the wrapper keeps its pointer and ownership flag.
    CxFModulePINVOKE.Row_reset(swigCPtr);
  }

}
}

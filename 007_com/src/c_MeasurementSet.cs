/*
 * Wraps a native measurement-set object that is reached through P/Invoke calls in
 * CxF3SpotInkCharacterisationPINVOKE. The wrapper holds the native pointer in a HandleRef and
 * deletes the object on Dispose or finalization, but only when it owns it. Constructors build the
 * native object empty, as a copy, or from an XML reader, a file name, an in-memory string or an
 * any-info value; marshal and unmarshal write or reload it afterwards. Members read and set a
 * Background value as a string or an enum, and edit an indexed list of child measurements. Some
 * calls check for a pending native exception after the call returns and rethrow it in C#.
 */
using System;
using System.Runtime.InteropServices;

namespace com {
namespace privilio {
namespace CxF3SpotInkCharacterisationV3 {

public class c_MeasurementSet : global::System.IDisposable {
  /// <summary>
  /// Native pointer for this wrapper. HandleRef keeps the wrapper reachable until each P/Invoke
  /// call returns. Dispose sets it to zero, so the native object can never be deleted twice.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Every public constructor sets it true,
  /// so only the internal constructor can create a non-owning view.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer. The ownership flag alone decides whether Dispose will
  /// delete that pointer.
  /// </summary>
  internal c_MeasurementSet(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle. Native calls then receive a null pointer instead of
  /// failing in C# with a null dereference.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(c_MeasurementSet obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~c_MeasurementSet() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes concurrent Dispose calls, including a finalizer racing an explicit
    // Dispose.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          // Ownership is cleared before the delete call, so a repeated Dispose finds nothing to
          // free.
          swigCMemOwn = false;
          CxF3SpotInkCharacterisationPINVOKE.delete_c_MeasurementSet(swigCPtr);
        }
        // The pointer is zeroed even for non-owning wrappers. A second Dispose then skips the
        // whole block.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // After an explicit Dispose the finalizer is not needed, so it is suppressed.
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a fresh native object that this wrapper owns.
  /// </summary>
  public c_MeasurementSet() : this(CxF3SpotInkCharacterisationPINVOKE.new_c_MeasurementSet__SWIG_0(), true) {
  }

  /// <summary>
  /// Copy constructor. A null argument is passed to the native side as a zero pointer, and any
  /// native exception raised during the copy is rethrown here.
  /// </summary>
  public c_MeasurementSet(c_MeasurementSet ar_rhs) : this(CxF3SpotInkCharacterisationPINVOKE.new_c_MeasurementSet__SWIG_1(c_MeasurementSet.getCPtr(ar_rhs)), true) {
    if (CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Pending) throw CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper is created with ownership true, so disposing or finalizing it deletes
  /// the native copy; a null result means the native clone returned a null pointer.
  /// </summary>
  public virtual c_MeasurementSet clone() {
    IntPtr cPtr = CxF3SpotInkCharacterisationPINVOKE.c_MeasurementSet_clone(swigCPtr);
    c_MeasurementSet ret = (cPtr == IntPtr.Zero) ? null : new c_MeasurementSet(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Passes both pointers to the native swap. Neither wrapper's C# handle nor its ownership flag
  /// changes.
  /// </summary>
  public void swap(c_MeasurementSet ar_rhs) {
    CxF3SpotInkCharacterisationPINVOKE.c_MeasurementSet_swap(swigCPtr, c_MeasurementSet.getCPtr(ar_rhs));
    if (CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Pending) throw CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds from an XML reader, with an error pointer passed through. A pending native exception is
  /// rethrown after construction.
  /// </summary>
  public c_MeasurementSet(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxF3SpotInkCharacterisationPINVOKE.new_c_MeasurementSet__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Pending) throw CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the reader, copy and any-info constructors, the file-name and memory constructors make
  /// no pending-exception check.
  /// </summary>
  public c_MeasurementSet(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxF3SpotInkCharacterisationPINVOKE.new_c_MeasurementSet__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public c_MeasurementSet(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxF3SpotInkCharacterisationPINVOKE.new_c_MeasurementSet__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// The memory text and its size travel as separate arguments, with the size as an unsigned count.
  /// </summary>
  public c_MeasurementSet(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxF3SpotInkCharacterisationPINVOKE.new_c_MeasurementSet__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public c_MeasurementSet(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxF3SpotInkCharacterisationPINVOKE.new_c_MeasurementSet__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public c_MeasurementSet(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxF3SpotInkCharacterisationPINVOKE.new_c_MeasurementSet__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Pending) throw CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Retrieve();
  }

  public c_MeasurementSet(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxF3SpotInkCharacterisationPINVOKE.new_c_MeasurementSet__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Pending) throw CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native getter returns a BSTR. The text is copied into a managed string and the BSTR is
  /// freed at once, so the pointer must not be reused.
  /// </summary>
  public string get_Background() {
    IntPtr ptr = CxF3SpotInkCharacterisationPINVOKE.c_MeasurementSet_get_Background(swigCPtr);
    string s = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return s;
  }

  /// <summary>
  /// Returns the native int result cast to elmx_error, after checking for a pending native
  /// exception.
  /// </summary>
  public elmx_error set_Background(string a) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_MeasurementSet_set_Background(swigCPtr, a);
    if (CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Pending) throw CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// C# casts do not validate enum values, so an unexpected native int comes back as an unnamed
  /// e_enum_Background number.
  /// </summary>
  public c_MeasurementSet.e_enum_Background getenum_Background() {
    c_MeasurementSet.e_enum_Background ret = (c_MeasurementSet.e_enum_Background)CxF3SpotInkCharacterisationPINVOKE.c_MeasurementSet_getenum_Background(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Sends the enum as its int value; the bool result comes straight from the native call.
  /// </summary>
  public bool setenum_Background(c_MeasurementSet.e_enum_Background a_set) {
    bool ret = CxF3SpotInkCharacterisationPINVOKE.c_MeasurementSet_setenum_Background(swigCPtr, (int)a_set);
    return ret;
  }

  /// <summary>
  /// The returned wrapper has ownership false, so disposing it never deletes the element. The index
  /// is not checked on the C# side.
  /// </summary>
  public c_Measurement get_Measurement(uint a_index) {
    c_Measurement ret = new c_Measurement(CxF3SpotInkCharacterisationPINVOKE.c_MeasurementSet_get_Measurement__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// Appends a new measurement and reports the result as an elmx_error code.
  /// </summary>
  public elmx_error append_Measurement() {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_MeasurementSet_append_Measurement__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Appends with an argument; a null a_p reaches the native side as a zero pointer.
  /// </summary>
  public elmx_error append_Measurement(c_Measurement a_p) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_MeasurementSet_append_Measurement__SWIG_1(swigCPtr, c_Measurement.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Returns a non-owning wrapper for the last element. No empty-list check is made here.
  /// </summary>
  public c_Measurement back_Measurement() {
    c_Measurement ret = new c_Measurement(CxF3SpotInkCharacterisationPINVOKE.c_MeasurementSet_back_Measurement(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Inserts at a_index; the result code comes from the native call.
  /// </summary>
  public elmx_error insert_Measurement(uint a_index) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_MeasurementSet_insert_Measurement__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_Measurement(uint a_index, c_Measurement a_p) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_MeasurementSet_insert_Measurement__SWIG_1(swigCPtr, a_index, c_Measurement.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Has no return value and no pending-exception check, so a native failure surfaces only as the
  /// native side handles it.
  /// </summary>
  public void delete_Measurement(uint a_index) {
    CxF3SpotInkCharacterisationPINVOKE.c_MeasurementSet_delete_Measurement(swigCPtr, a_index);
  }

  public void clear_Measurement() {
    CxF3SpotInkCharacterisationPINVOKE.c_MeasurementSet_clear_Measurement(swigCPtr);
  }

  /// <summary>
  /// Returns a non-owning wrapper from the native assign, and rethrows any pending native exception
  /// raised by it.
  /// </summary>
  public c_Measurement assign_Measurement(uint a_index, c_Measurement a) {
    c_Measurement ret = new c_Measurement(CxF3SpotInkCharacterisationPINVOKE.c_MeasurementSet_assign_Measurement__SWIG_0(swigCPtr, a_index, c_Measurement.getCPtr(a)), false);
    if (CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Pending) throw CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The count is read from the native list on each call, not cached.
  /// </summary>
  public uint size_Measurement() {
    uint ret = CxF3SpotInkCharacterisationPINVOKE.c_MeasurementSet_size_Measurement(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the native check result unchanged as a bool.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxF3SpotInkCharacterisationPINVOKE.c_MeasurementSet_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static, so no instance is needed. A zero pointer yields null; otherwise the wrapper does not
  /// own the map.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxF3SpotInkCharacterisationPINVOKE.c_MeasurementSet_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Writes to a file and returns the native status code, with no exception check.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_MeasurementSet_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_MeasurementSet_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Stream overload; unlike the file overloads it rethrows a pending native exception.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_MeasurementSet_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Pending) throw CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads into this existing object rather than building a new one.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_MeasurementSet_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_MeasurementSet_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// The memory overloads pass the string together with an explicit size.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_MeasurementSet_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_MeasurementSet_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// The any-info overloads rethrow pending native exceptions after the call.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_MeasurementSet_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Pending) throw CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_MeasurementSet_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Pending) throw CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards straight to the native reset, with no result and no exception check.
  /// </summary>
  public void reset() {
    CxF3SpotInkCharacterisationPINVOKE.c_MeasurementSet_reset(swigCPtr);
  }

  /// <summary>
  /// Values after e_Background_unknown = 0 count upward, so the other three are 1, 2 and 3, which
  /// is the int passed by setenum_Background.
  /// </summary>
  public enum e_enum_Background {
    e_Background_unknown = 0,
    e_Background__Substrate,
    e_Background__Process_Black,
    e_Background__Other
  }

}

}
}
}

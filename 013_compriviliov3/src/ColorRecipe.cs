/*
 * Wraps a native ColorRecipe object behind a HandleRef and forwards every call to a matching
 * CxFModulePINVOKE entry point, passing the held handle as the first argument. Public constructors
 * create a native object that this wrapper owns, while the internal constructor wraps an existing
 * pointer with a caller-chosen ownership flag; Dispose, or the finalizer as a fallback, deletes
 * the native object only when it is owned. Text fields come back as BSTRs that are copied into
 * managed strings and then freed, and setters return an elmx_error code. Tag and Colorant are
 * indexed collections whose accessors hand back non-owning wrappers. marshal writes the object to
 * a file or stream, and unmarshal loads it from a file, memory or c_any_info.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v3 {

/// <summary>
/// Callers should dispose instances explicitly, because the finalizer only runs when the garbage
/// collector gets to it and until then the native object stays allocated.
/// </summary>
public class ColorRecipe : IDisposable {
  /// <summary>
  /// The HandleRef keeps this wrapper reachable for the duration of each native call, so it cannot
  /// be finalized mid-call; after Dispose it holds IntPtr.Zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Cleared before the native delete, so a second Dispose, or the finalizer running after an
  /// explicit Dispose, can never delete the same object twice.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Takes the pointer as given and allocates nothing; cMemoryOwn decides whether Dispose will
  /// delete it.
  /// </summary>
  internal ColorRecipe(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  /// <summary>
  /// A null wrapper becomes a zero handle, so methods taking a ColorRecipe argument pass a null
  /// pointer to the native side instead of throwing in managed code.
  /// </summary>
  internal static HandleRef getCPtr(ColorRecipe obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  /// <summary>
  /// Only reached if Dispose was never called, since Dispose suppresses finalization.
  /// </summary>
  ~ColorRecipe() {
    Dispose();
  }
  public virtual void Dispose() {
    // The lock makes the check of the handle and its reset happen together, so two threads
    // disposing at once cannot both reach the delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only wrappers created with cMemoryOwn true free the native object; views returned by
        // get_Tag, back_Colorant and the like pass false and never delete what they point
        // at.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ColorRecipe(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls skip this block; any other method called
        // after Dispose passes a zero handle to the native side.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so a disposed object never reenters the
      // finalizer queue.
      GC.SuppressFinalize(this);
    }
  }
  public ColorRecipe() : this(CxFModulePINVOKE.new_ColorRecipe__SWIG_0(), true) {
  }

  /// <summary>
  /// Copy constructor: the native side copies ar_rhs, and the new wrapper owns that copy
  /// independently of ar_rhs.
  /// </summary>
  public ColorRecipe(ColorRecipe ar_rhs) : this(CxFModulePINVOKE.new_ColorRecipe__SWIG_1(ColorRecipe.getCPtr(ar_rhs)), true) {
    // An exception raised inside the native call is only recorded there; it surfaces here as a
    // managed throw once the call has returned.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero pointer from the native clone becomes null, so callers must check the result before
  /// using it.
  /// </summary>
  public virtual ColorRecipe clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorRecipe_clone(swigCPtr);
    // The returned wrapper owns the clone, so disposing it frees the native copy.
    ColorRecipe ret = (cPtr == IntPtr.Zero) ? null : new ColorRecipe(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Only native contents are exchanged: neither wrapper's handle nor its ownership flag changes,
  /// so each still disposes the object it held before.
  /// </summary>
  public void swap(ColorRecipe ar_rhs) {
    CxFModulePINVOKE.ColorRecipe_swap(swigCPtr, ColorRecipe.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the recipe by reading from an existing native XML reader; problems are reported through
  /// ap_error.
  /// </summary>
  public ColorRecipe(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorRecipe__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The file-name and memory constructors read the recipe at construction time, and the
  /// ap_debug_error overloads also pass a debug-error record to the native side.
  /// </summary>
  public ColorRecipe(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorRecipe__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorRecipe(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorRecipe__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// The text and its size go to the native side as a pair; a_memory_size is passed through
  /// unchanged and not checked against the string length.
  /// </summary>
  public ColorRecipe(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorRecipe__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorRecipe(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorRecipe__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public ColorRecipe(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorRecipe__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorRecipe(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorRecipe__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native BSTR is copied into a managed string and then freed here, so the caller owns only
  /// the managed copy.
  /// </summary>
  public string get_Units() {
    IntPtr ptrStr = CxFModulePINVOKE.ColorRecipe_get_Units(swigCPtr);
    String ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptrStr);
    System.Runtime.InteropServices.Marshal.FreeBSTR(ptrStr);
    return ret;
  }

  /// <summary>
  /// The native result is cast directly to elmx_error; a native exception is thrown instead of
  /// returning a code.
  /// </summary>
  public elmx_error set_Units(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRecipe_set_Units(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_Name() {
    IntPtr ptrStr = CxFModulePINVOKE.ColorRecipe_get_Name(swigCPtr);
    String ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptrStr);
    System.Runtime.InteropServices.Marshal.FreeBSTR(ptrStr);
    return ret;
  }

  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRecipe_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_Comments() {
    IntPtr ptrStr = CxFModulePINVOKE.ColorRecipe_get_Comments(swigCPtr);
    String ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptrStr);
    System.Runtime.InteropServices.Marshal.FreeBSTR(ptrStr);
    return ret;
  }

  public elmx_error set_Comments(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRecipe_set_Comments(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Comments, ColorSpecification, Substrate and Process are optional and each has an isset/unset
  /// pair; Units and Name have neither.
  /// </summary>
  public bool isset_Comments() {
    bool ret = CxFModulePINVOKE.ColorRecipe_isset_Comments(swigCPtr);
    return ret;
  }

  public void unset_Comments() {
    CxFModulePINVOKE.ColorRecipe_unset_Comments(swigCPtr);
  }

  public string get_ColorSpecification() {
    IntPtr ptrStr = CxFModulePINVOKE.ColorRecipe_get_ColorSpecification(swigCPtr);
    String ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptrStr);
    System.Runtime.InteropServices.Marshal.FreeBSTR(ptrStr);
    return ret;
  }

  public elmx_error set_ColorSpecification(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRecipe_set_ColorSpecification(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_ColorSpecification() {
    bool ret = CxFModulePINVOKE.ColorRecipe_isset_ColorSpecification(swigCPtr);
    return ret;
  }

  public void unset_ColorSpecification() {
    CxFModulePINVOKE.ColorRecipe_unset_ColorSpecification(swigCPtr);
  }

  /// <summary>
  /// Passing false means disposing the returned c_datetime never frees the native date, and the
  /// wrapper holds no reference that keeps this ColorRecipe alive.
  /// </summary>
  public c_datetime get_CreationDate() {
    c_datetime ret = new c_datetime(CxFModulePINVOKE.ColorRecipe_get_CreationDate__SWIG_0(swigCPtr), false);
    return ret;
  }

  public elmx_error set_CreationDate(c_datetime a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRecipe_set_CreationDate(swigCPtr, c_datetime.getCPtr(a));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// a_index goes to the native side with no managed range check; size_Tag gives the current count,
  /// and the returned Tag does not own its native object.
  /// </summary>
  public Tag get_Tag(uint a_index) {
    Tag ret = new Tag(CxFModulePINVOKE.ColorRecipe_get_Tag__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// The two append_Tag overloads map to separate native entry points, one with no argument and one
  /// taking a Tag; back_Tag returns a non-owning view.
  /// </summary>
  public elmx_error append_Tag() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRecipe_append_Tag__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_Tag(Tag a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRecipe_append_Tag__SWIG_1(swigCPtr, Tag.getCPtr(a_p));
    return ret;
  }

  public Tag back_Tag() {
    Tag ret = new Tag(CxFModulePINVOKE.ColorRecipe_back_Tag(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_Tag(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRecipe_insert_Tag__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_Tag(uint a_index, Tag a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRecipe_insert_Tag__SWIG_1(swigCPtr, a_index, Tag.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// delete_Tag removes a single entry by index, while clear_Tag removes every entry.
  /// </summary>
  public void delete_Tag(uint a_index) {
    CxFModulePINVOKE.ColorRecipe_delete_Tag(swigCPtr, a_index);
  }

  public void clear_Tag() {
    CxFModulePINVOKE.ColorRecipe_clear_Tag(swigCPtr);
  }

  /// <summary>
  /// Unlike get_Tag, this path checks for a pending native exception before the non-owning Tag
  /// wrapper is returned.
  /// </summary>
  public Tag assign_Tag(uint a_index, Tag a) {
    Tag ret = new Tag(CxFModulePINVOKE.ColorRecipe_assign_Tag__SWIG_0(swigCPtr, a_index, Tag.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_Tag() {
    uint ret = CxFModulePINVOKE.ColorRecipe_size_Tag(swigCPtr);
    return ret;
  }

  public string get_Substrate() {
    IntPtr ptrStr = CxFModulePINVOKE.ColorRecipe_get_Substrate(swigCPtr);
    String ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptrStr);
    System.Runtime.InteropServices.Marshal.FreeBSTR(ptrStr);
    return ret;
  }

  public elmx_error set_Substrate(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRecipe_set_Substrate(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Substrate() {
    bool ret = CxFModulePINVOKE.ColorRecipe_isset_Substrate(swigCPtr);
    return ret;
  }

  public void unset_Substrate() {
    CxFModulePINVOKE.ColorRecipe_unset_Substrate(swigCPtr);
  }

  public string get_Process() {
    IntPtr ptrStr = CxFModulePINVOKE.ColorRecipe_get_Process(swigCPtr);
    String ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptrStr);
    System.Runtime.InteropServices.Marshal.FreeBSTR(ptrStr);
    return ret;
  }

  public elmx_error set_Process(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRecipe_set_Process(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Process() {
    bool ret = CxFModulePINVOKE.ColorRecipe_isset_Process(swigCPtr);
    return ret;
  }

  public void unset_Process() {
    CxFModulePINVOKE.ColorRecipe_unset_Process(swigCPtr);
  }

  /// <summary>
  /// The Colorant methods mirror the Tag ones entry point for entry point, including non-owning
  /// returned wrappers and the pending-exception check that only assign_Colorant performs.
  /// </summary>
  public Colorant get_Colorant(uint a_index) {
    Colorant ret = new Colorant(CxFModulePINVOKE.ColorRecipe_get_Colorant__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_Colorant() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRecipe_append_Colorant__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_Colorant(Colorant a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRecipe_append_Colorant__SWIG_1(swigCPtr, Colorant.getCPtr(a_p));
    return ret;
  }

  public Colorant back_Colorant() {
    Colorant ret = new Colorant(CxFModulePINVOKE.ColorRecipe_back_Colorant(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_Colorant(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRecipe_insert_Colorant__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_Colorant(uint a_index, Colorant a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRecipe_insert_Colorant__SWIG_1(swigCPtr, a_index, Colorant.getCPtr(a_p));
    return ret;
  }

  public void delete_Colorant(uint a_index) {
    CxFModulePINVOKE.ColorRecipe_delete_Colorant(swigCPtr, a_index);
  }

  public void clear_Colorant() {
    CxFModulePINVOKE.ColorRecipe_clear_Colorant(swigCPtr);
  }

  public Colorant assign_Colorant(uint a_index, Colorant a) {
    Colorant ret = new Colorant(CxFModulePINVOKE.ColorRecipe_assign_Colorant__SWIG_0(swigCPtr, a_index, Colorant.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_Colorant() {
    uint ret = CxFModulePINVOKE.ColorRecipe_size_Colorant(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the native result directly; no managed logic is involved.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorRecipe_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static, so it needs no instance; a zero native pointer becomes null, otherwise a non-owning
  /// wrapper is returned.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.ColorRecipe_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Among the marshal overloads, only the stream version checks for a pending native exception;
  /// the file-name versions return the cast code alone.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRecipe_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRecipe_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Writes into an existing native ostream passed as a handle, and ap_debug_error goes along with
  /// it.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRecipe_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Loads into this existing object rather than creating a new one; the result comes back as the
  /// cast error code.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRecipe_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRecipe_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRecipe_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRecipe_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// Only the c_any_info unmarshal overloads turn a pending native exception into a managed throw.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRecipe_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRecipe_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the native reset on the same handle, and the wrapper keeps its handle and
  /// ownership afterwards.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.ColorRecipe_reset(swigCPtr);
  }

}

}

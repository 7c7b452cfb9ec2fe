/*
 * Holds a native attribute object behind a raw pointer and forwards nearly every operation to a
 * static CxFModulePINVOKE function, passing that pointer as the first argument. An ownership flag
 * set at construction decides whether Dispose or the finalizer deletes the native object.
 * Single-valued elements are read and written through get, assign, isset and unset calls, and
 * repeated elements through indexed get, append, back, insert, delete, clear, assign and size
 * calls. Constructors and the unmarshal overloads fill the object from a reader, a file, memory or
 * a c_any_info, and marshal writes it out, with most results reported as elmx_error. Some calls
 * check afterwards for an exception flagged during the native call and throw it on the managed
 * side.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Implements IDisposable so the native object can be freed at a known point, with the finalizer as
/// a fallback when Dispose is never called.
/// </summary>
public class PhysicalAttributes : IDisposable {
  /// <summary>
  /// Native address paired with this wrapper. Because HandleRef references the wrapper, the wrapper
  /// stays reachable until a P/Invoke call using it returns. Dispose sets the address to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object. Dispose clears it before
  /// the delete call, so a second Dispose cannot delete the object twice.
  /// </summary>
  protected bool swigCMemOwn;
  
  /// <summary>
  /// Adopts an existing native pointer without copying it. Public constructors pass true to take
  /// ownership. Accessors build their child wrappers with false, so those wrappers do not own the
  /// native memory they point at.
  /// </summary>
  internal PhysicalAttributes(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// Converts a wrapper into the handle passed to native calls. A null wrapper becomes a zero
  /// handle, so native functions receive a null pointer rather than a managed
  /// NullReferenceException being thrown.
  /// </summary>
  internal static HandleRef getCPtr(PhysicalAttributes obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  /// <summary>
  /// Runs only if Dispose was not called first, because Dispose suppresses finalization.
  /// </summary>
  ~PhysicalAttributes() {
    Dispose();
  }
  
  /// <summary>
  /// Safe to call more than once. After the first call the handle is zero, and later calls only
  /// repeat SuppressFinalize.
  /// </summary>
  public virtual void Dispose() {
    // Locks the instance so two Dispose calls on the same wrapper cannot both pass the zero check
    // and delete the native object twice.
    lock(this) {
      // A zero handle means the wrapper was already disposed or never pointed at anything, so
      // nothing is deleted.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete, so even if the delete throws, a later
          // Dispose will not attempt it again.
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_PhysicalAttributes(swigCPtr);
        }
        // Runs whether or not this wrapper owned the object. Any member called after this passes a
        // zero pointer to the native side.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Prevents the finalizer from calling Dispose again once cleanup has already happened.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a fresh native object and takes ownership, so disposing this wrapper deletes it.
  /// </summary>
  public PhysicalAttributes() : this(CxFModulePINVOKE.new_PhysicalAttributes__SWIG_0(), true) {
}

  /// <summary>
  /// Builds an owned native copy of ar_rhs. A null ar_rhs sends a zero pointer through getCPtr.
  /// </summary>
  public PhysicalAttributes(PhysicalAttributes ar_rhs) : this(CxFModulePINVOKE.new_PhysicalAttributes__SWIG_1(PhysicalAttributes.getCPtr(ar_rhs)), true) {
    // The native constructor may flag an exception instead of returning an error. It is retrieved
    // and thrown here, after the owning wrapper has already been built.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual PhysicalAttributes clone() {
    // A zero pointer from the native clone is returned as null, not as a wrapper around zero.
    IntPtr cPtr = CxFModulePINVOKE.PhysicalAttributes_clone(swigCPtr);
    // The wrapper built here is created with ownership true, so disposing or finalizing it calls
    // delete_PhysicalAttributes on the pointer that clone returned.
    PhysicalAttributes ret = (cPtr == IntPtr.Zero) ? null : new PhysicalAttributes(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Only native state changes here. Neither wrapper's pointer nor its ownership flag is touched,
  /// so each wrapper still deletes, or does not delete, its own native object.
  /// </summary>
  public void swap(PhysicalAttributes ar_rhs) {
    CxFModulePINVOKE.PhysicalAttributes_swap(swigCPtr, PhysicalAttributes.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the object from an XML reader, with ap_error passed as a native pointer so the native
  /// side can report status through it. A flagged exception is rethrown on the next line.
  /// </summary>
  public PhysicalAttributes(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_PhysicalAttributes__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Loads from a named file. Unlike the reader and c_any_info constructors, the file and memory
  /// overloads do not check for a pending exception after the native call.
  /// </summary>
  public PhysicalAttributes(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_PhysicalAttributes__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  /// <summary>
  /// Same as the previous constructor but without a debug-error object.
  /// </summary>
  public PhysicalAttributes(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_PhysicalAttributes__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Loads from an in-memory string. a_memory_size is passed alongside ap_memory as a separate
  /// uint, not computed from the string here.
  /// </summary>
  public PhysicalAttributes(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_PhysicalAttributes__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  /// <summary>
  /// Same memory load as above but without a debug-error object.
  /// </summary>
  public PhysicalAttributes(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_PhysicalAttributes__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Builds the object from a c_any_info. A flagged exception is rethrown after construction.
  /// </summary>
  public PhysicalAttributes(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_PhysicalAttributes__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as the previous constructor without the debug-error object, and with the same
  /// pending-exception check.
  /// </summary>
  public PhysicalAttributes(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_PhysicalAttributes__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The wrapper returned is built with ownership false, so it views storage controlled by this
  /// object. Keep this object alive and undisposed while using the result.
  /// </summary>
  public TargetType get_TargetType() {
    TargetType ret = new TargetType(CxFModulePINVOKE.PhysicalAttributes_get_TargetType__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Passes a's native pointer (zero if a is null) and wraps the native return value without
  /// ownership. A flagged exception is thrown before the value is returned.
  /// </summary>
  public TargetType assign_TargetType(TargetType a) {
    TargetType ret = new TargetType(CxFModulePINVOKE.PhysicalAttributes_assign_TargetType__SWIG_0(swigCPtr, TargetType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports whether the optional element is present, as decided natively. Use it before relying on
  /// get_TargetType.
  /// </summary>
  public bool isset_TargetType() {
    bool ret = CxFModulePINVOKE.PhysicalAttributes_isset_TargetType(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Clears the optional element natively. Returns no status.
  /// </summary>
  public void unset_TargetType() {
    CxFModulePINVOKE.PhysicalAttributes_unset_TargetType(swigCPtr);
  }

  /// <summary>
  /// Same non-owning view rule as get_TargetType: the result depends on this object staying alive.
  /// </summary>
  public FinishType get_FinishType() {
    FinishType ret = new FinishType(CxFModulePINVOKE.PhysicalAttributes_get_FinishType__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Rethrows a flagged native exception before returning the non-owning result.
  /// </summary>
  public FinishType assign_FinishType(FinishType a) {
    FinishType ret = new FinishType(CxFModulePINVOKE.PhysicalAttributes_assign_FinishType__SWIG_0(swigCPtr, FinishType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_FinishType() {
    bool ret = CxFModulePINVOKE.PhysicalAttributes_isset_FinishType(swigCPtr);
    return ret;
  }

  public void unset_FinishType() {
    CxFModulePINVOKE.PhysicalAttributes_unset_FinishType(swigCPtr);
  }

  /// <summary>
  /// Non-owning view into this object's native storage.
  /// </summary>
  public SubstrateType get_SubstrateType() {
    SubstrateType ret = new SubstrateType(CxFModulePINVOKE.PhysicalAttributes_get_SubstrateType__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Assigns from a's native pointer and rethrows any flagged exception.
  /// </summary>
  public SubstrateType assign_SubstrateType(SubstrateType a) {
    SubstrateType ret = new SubstrateType(CxFModulePINVOKE.PhysicalAttributes_assign_SubstrateType__SWIG_0(swigCPtr, SubstrateType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_SubstrateType() {
    bool ret = CxFModulePINVOKE.PhysicalAttributes_isset_SubstrateType(swigCPtr);
    return ret;
  }

  public void unset_SubstrateType() {
    CxFModulePINVOKE.PhysicalAttributes_unset_SubstrateType(swigCPtr);
  }

  /// <summary>
  /// Non-owning view. Its lifetime is bounded by this object's.
  /// </summary>
  public Quantity get_Quantity() {
    Quantity ret = new Quantity(CxFModulePINVOKE.PhysicalAttributes_get_Quantity__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Same assign pattern: the native call, then the pending-exception check, then the non-owning
  /// result.
  /// </summary>
  public Quantity assign_Quantity(Quantity a) {
    Quantity ret = new Quantity(CxFModulePINVOKE.PhysicalAttributes_assign_Quantity__SWIG_0(swigCPtr, Quantity.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Quantity() {
    bool ret = CxFModulePINVOKE.PhysicalAttributes_isset_Quantity(swigCPtr);
    return ret;
  }

  public void unset_Quantity() {
    CxFModulePINVOKE.PhysicalAttributes_unset_Quantity(swigCPtr);
  }

  /// <summary>
  /// Non-owning view into this object.
  /// </summary>
  public Height get_Height() {
    Height ret = new Height(CxFModulePINVOKE.PhysicalAttributes_get_Height__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Rethrows a flagged exception before returning.
  /// </summary>
  public Height assign_Height(Height a) {
    Height ret = new Height(CxFModulePINVOKE.PhysicalAttributes_assign_Height__SWIG_0(swigCPtr, Height.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Height() {
    bool ret = CxFModulePINVOKE.PhysicalAttributes_isset_Height(swigCPtr);
    return ret;
  }

  public void unset_Height() {
    CxFModulePINVOKE.PhysicalAttributes_unset_Height(swigCPtr);
  }

  /// <summary>
  /// Non-owning view into this object.
  /// </summary>
  public Width get_Width() {
    Width ret = new Width(CxFModulePINVOKE.PhysicalAttributes_get_Width__SWIG_0(swigCPtr), false);
    return ret;
  }

  public Width assign_Width(Width a) {
    Width ret = new Width(CxFModulePINVOKE.PhysicalAttributes_assign_Width__SWIG_0(swigCPtr, Width.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Width() {
    bool ret = CxFModulePINVOKE.PhysicalAttributes_isset_Width(swigCPtr);
    return ret;
  }

  public void unset_Width() {
    CxFModulePINVOKE.PhysicalAttributes_unset_Width(swigCPtr);
  }

  /// <summary>
  /// Non-owning view into this object.
  /// </summary>
  public Length get_Length() {
    Length ret = new Length(CxFModulePINVOKE.PhysicalAttributes_get_Length__SWIG_0(swigCPtr), false);
    return ret;
  }

  public Length assign_Length(Length a) {
    Length ret = new Length(CxFModulePINVOKE.PhysicalAttributes_assign_Length__SWIG_0(swigCPtr, Length.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Length() {
    bool ret = CxFModulePINVOKE.PhysicalAttributes_isset_Length(swigCPtr);
    return ret;
  }

  public void unset_Length() {
    CxFModulePINVOKE.PhysicalAttributes_unset_Length(swigCPtr);
  }

  /// <summary>
  /// Non-owning view into this object.
  /// </summary>
  public Thickness get_Thickness() {
    Thickness ret = new Thickness(CxFModulePINVOKE.PhysicalAttributes_get_Thickness__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Rethrows a flagged exception before returning the non-owning result.
  /// </summary>
  public Thickness assign_Thickness(Thickness a) {
    Thickness ret = new Thickness(CxFModulePINVOKE.PhysicalAttributes_assign_Thickness__SWIG_0(swigCPtr, Thickness.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Thickness() {
    bool ret = CxFModulePINVOKE.PhysicalAttributes_isset_Thickness(swigCPtr);
    return ret;
  }

  public void unset_Thickness() {
    CxFModulePINVOKE.PhysicalAttributes_unset_Thickness(swigCPtr);
  }

  /// <summary>
  /// Indexed access into a repeated element, returned as a non-owning view. Bound a_index with
  /// size_Gloss; what an out-of-range index does is decided natively.
  /// </summary>
  public Gloss get_Gloss(uint a_index) {
    Gloss ret = new Gloss(CxFModulePINVOKE.PhysicalAttributes_get_Gloss__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// Returns only a status, so any element this adds has to be reached afterwards through
  /// back_Gloss or get_Gloss.
  /// </summary>
  public elmx_error append_Gloss() {
    // The native integer result is cast directly to elmx_error without range checking.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_append_Gloss__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Appends from a_p's native pointer and returns a status. This call does not check for a pending
  /// exception, unlike assign_Gloss.
  /// </summary>
  public elmx_error append_Gloss(Gloss a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_append_Gloss__SWIG_1(swigCPtr, Gloss.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Non-owning view of the last element. Behavior on an empty list is decided natively, so check
  /// size_Gloss first.
  /// </summary>
  public Gloss back_Gloss() {
    Gloss ret = new Gloss(CxFModulePINVOKE.PhysicalAttributes_back_Gloss(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// The native call takes the position and reports the outcome only through the returned
  /// elmx_error.
  /// </summary>
  public elmx_error insert_Gloss(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_insert_Gloss__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  /// <summary>
  /// Inserts a_p's native value at a_index and returns a status, with no pending-exception check.
  /// </summary>
  public elmx_error insert_Gloss(uint a_index, Gloss a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_insert_Gloss__SWIG_1(swigCPtr, a_index, Gloss.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Returns nothing, so failure is not reported here. Views obtained earlier from get_Gloss or
  /// back_Gloss that referred to the removed element should no longer be used.
  /// </summary>
  public void delete_Gloss(uint a_index) {
    CxFModulePINVOKE.PhysicalAttributes_delete_Gloss(swigCPtr, a_index);
  }

  /// <summary>
  /// Empties the list natively. Views obtained earlier should not be used afterwards.
  /// </summary>
  public void clear_Gloss() {
    CxFModulePINVOKE.PhysicalAttributes_clear_Gloss(swigCPtr);
  }

  /// <summary>
  /// Replaces the element at a_index with a's value, rethrows any flagged exception, and returns a
  /// non-owning view.
  /// </summary>
  public Gloss assign_Gloss(uint a_index, Gloss a) {
    Gloss ret = new Gloss(CxFModulePINVOKE.PhysicalAttributes_assign_Gloss__SWIG_0(swigCPtr, a_index, Gloss.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The count is a uint, so with 3 entries the valid indexes are 0 to 2. With 0 entries,
  /// size_Gloss() - 1 wraps to uint.MaxValue instead of -1.
  /// </summary>
  public uint size_Gloss() {
    uint ret = CxFModulePINVOKE.PhysicalAttributes_size_Gloss(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Same indexed, non-owning access as get_Gloss, bounded by size_Opacity.
  /// </summary>
  public Opacity get_Opacity(uint a_index) {
    Opacity ret = new Opacity(CxFModulePINVOKE.PhysicalAttributes_get_Opacity__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// Status-only append. Reach the added element through back_Opacity or get_Opacity.
  /// </summary>
  public elmx_error append_Opacity() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_append_Opacity__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_Opacity(Opacity a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_append_Opacity__SWIG_1(swigCPtr, Opacity.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Non-owning view of the last element. Check size_Opacity first.
  /// </summary>
  public Opacity back_Opacity() {
    Opacity ret = new Opacity(CxFModulePINVOKE.PhysicalAttributes_back_Opacity(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_Opacity(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_insert_Opacity__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_Opacity(uint a_index, Opacity a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_insert_Opacity__SWIG_1(swigCPtr, a_index, Opacity.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// No status is returned, and earlier views of the removed element should not be used.
  /// </summary>
  public void delete_Opacity(uint a_index) {
    CxFModulePINVOKE.PhysicalAttributes_delete_Opacity(swigCPtr, a_index);
  }

  public void clear_Opacity() {
    CxFModulePINVOKE.PhysicalAttributes_clear_Opacity(swigCPtr);
  }

  /// <summary>
  /// Rethrows a flagged exception before returning the non-owning result.
  /// </summary>
  public Opacity assign_Opacity(uint a_index, Opacity a) {
    Opacity ret = new Opacity(CxFModulePINVOKE.PhysicalAttributes_assign_Opacity__SWIG_0(swigCPtr, a_index, Opacity.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A uint count. Subtracting 1 from a count of 0 wraps to uint.MaxValue.
  /// </summary>
  public uint size_Opacity() {
    uint ret = CxFModulePINVOKE.PhysicalAttributes_size_Opacity(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Indexed, non-owning view. Bound a_index with size_CustomAttributeString.
  /// </summary>
  public CustomAttributeString get_CustomAttributeString(uint a_index) {
    CustomAttributeString ret = new CustomAttributeString(CxFModulePINVOKE.PhysicalAttributes_get_CustomAttributeString__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// Status-only append. The added element is reached through back_CustomAttributeString.
  /// </summary>
  public elmx_error append_CustomAttributeString() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_append_CustomAttributeString__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_CustomAttributeString(CustomAttributeString a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_append_CustomAttributeString__SWIG_1(swigCPtr, CustomAttributeString.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Non-owning view of the last entry. Behavior on an empty list is native.
  /// </summary>
  public CustomAttributeString back_CustomAttributeString() {
    CustomAttributeString ret = new CustomAttributeString(CxFModulePINVOKE.PhysicalAttributes_back_CustomAttributeString(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_CustomAttributeString(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_insert_CustomAttributeString__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_CustomAttributeString(uint a_index, CustomAttributeString a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_insert_CustomAttributeString__SWIG_1(swigCPtr, a_index, CustomAttributeString.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Removes an entry without reporting a status.
  /// </summary>
  public void delete_CustomAttributeString(uint a_index) {
    CxFModulePINVOKE.PhysicalAttributes_delete_CustomAttributeString(swigCPtr, a_index);
  }

  public void clear_CustomAttributeString() {
    CxFModulePINVOKE.PhysicalAttributes_clear_CustomAttributeString(swigCPtr);
  }

  /// <summary>
  /// Assigns at a_index, rethrows any flagged exception, and returns a non-owning view.
  /// </summary>
  public CustomAttributeString assign_CustomAttributeString(uint a_index, CustomAttributeString a) {
    CustomAttributeString ret = new CustomAttributeString(CxFModulePINVOKE.PhysicalAttributes_assign_CustomAttributeString__SWIG_0(swigCPtr, a_index, CustomAttributeString.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_CustomAttributeString() {
    uint ret = CxFModulePINVOKE.PhysicalAttributes_size_CustomAttributeString(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Indexed, non-owning view. Bound a_index with size_CustomAttributeValue.
  /// </summary>
  public CustomAttributeValue get_CustomAttributeValue(uint a_index) {
    CustomAttributeValue ret = new CustomAttributeValue(CxFModulePINVOKE.PhysicalAttributes_get_CustomAttributeValue__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// Status-only append. Reach the added element through back_CustomAttributeValue.
  /// </summary>
  public elmx_error append_CustomAttributeValue() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_append_CustomAttributeValue__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_CustomAttributeValue(CustomAttributeValue a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_append_CustomAttributeValue__SWIG_1(swigCPtr, CustomAttributeValue.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Non-owning view of the last entry. Check the size first.
  /// </summary>
  public CustomAttributeValue back_CustomAttributeValue() {
    CustomAttributeValue ret = new CustomAttributeValue(CxFModulePINVOKE.PhysicalAttributes_back_CustomAttributeValue(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_CustomAttributeValue(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_insert_CustomAttributeValue__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_CustomAttributeValue(uint a_index, CustomAttributeValue a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_insert_CustomAttributeValue__SWIG_1(swigCPtr, a_index, CustomAttributeValue.getCPtr(a_p));
    return ret;
  }

  public void delete_CustomAttributeValue(uint a_index) {
    CxFModulePINVOKE.PhysicalAttributes_delete_CustomAttributeValue(swigCPtr, a_index);
  }

  public void clear_CustomAttributeValue() {
    CxFModulePINVOKE.PhysicalAttributes_clear_CustomAttributeValue(swigCPtr);
  }

  /// <summary>
  /// Rethrows a flagged exception before returning the non-owning result.
  /// </summary>
  public CustomAttributeValue assign_CustomAttributeValue(uint a_index, CustomAttributeValue a) {
    CustomAttributeValue ret = new CustomAttributeValue(CxFModulePINVOKE.PhysicalAttributes_assign_CustomAttributeValue__SWIG_0(swigCPtr, a_index, CustomAttributeValue.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_CustomAttributeValue() {
    uint ret = CxFModulePINVOKE.PhysicalAttributes_size_CustomAttributeValue(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The list is named Image, but its elements are ImageType wrappers, returned without ownership.
  /// </summary>
  public ImageType get_Image(uint a_index) {
    ImageType ret = new ImageType(CxFModulePINVOKE.PhysicalAttributes_get_Image__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// Status-only append. Reach the added element through back_Image.
  /// </summary>
  public elmx_error append_Image() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_append_Image__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The ImageType argument is passed by its native pointer. A null argument becomes a zero
  /// pointer.
  /// </summary>
  public elmx_error append_Image(ImageType a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_append_Image__SWIG_1(swigCPtr, ImageType.getCPtr(a_p));
    return ret;
  }

  public ImageType back_Image() {
    ImageType ret = new ImageType(CxFModulePINVOKE.PhysicalAttributes_back_Image(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_Image(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_insert_Image__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_Image(uint a_index, ImageType a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_insert_Image__SWIG_1(swigCPtr, a_index, ImageType.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// Removes an element without reporting a status. Earlier views of it should not be used.
  /// </summary>
  public void delete_Image(uint a_index) {
    CxFModulePINVOKE.PhysicalAttributes_delete_Image(swigCPtr, a_index);
  }

  public void clear_Image() {
    CxFModulePINVOKE.PhysicalAttributes_clear_Image(swigCPtr);
  }

  /// <summary>
  /// Assigns at a_index, rethrows any flagged exception, and returns a non-owning view.
  /// </summary>
  public ImageType assign_Image(uint a_index, ImageType a) {
    ImageType ret = new ImageType(CxFModulePINVOKE.PhysicalAttributes_assign_Image__SWIG_0(swigCPtr, a_index, ImageType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A uint count. Subtracting 1 from 0 wraps to uint.MaxValue.
  /// </summary>
  public uint size_Image() {
    uint ret = CxFModulePINVOKE.PhysicalAttributes_size_Image(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The result comes entirely from the native side. Nothing is computed in managed code.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.PhysicalAttributes_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static and tied to no instance. A zero native pointer becomes null, otherwise a non-owning
  /// wrapper is returned.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.PhysicalAttributes_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Writes to a named file and returns the native status. No pending-exception check is made.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  /// <summary>
  /// Same file write without a debug-error object.
  /// </summary>
  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// The stream overload is the only marshal that checks for and throws a pending native exception.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Loads into this existing object from a named file and returns the native status, without a
  /// pending-exception check.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  /// <summary>
  /// Same file load without a debug-error object.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Loads from an in-memory string whose size the caller passes explicitly as a_memory_size.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  /// <summary>
  /// Same memory load without a debug-error object.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// Unlike the file and memory overloads, this one throws any exception the native call flagged.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same c_any_info load without a debug-error object, with the same pending-exception check.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PhysicalAttributes_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Resets the native object in place. The pointer and ownership flag stay unchanged, so the
  /// wrapper remains usable.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.PhysicalAttributes_reset(swigCPtr);
  }

}

}

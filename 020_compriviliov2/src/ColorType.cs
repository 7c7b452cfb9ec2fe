/*
 * Wraps a native color record behind a handle so managed code can read and edit its text fields,
 * optional parts and repeated lists. Each instance holds a native pointer plus a flag saying
 * whether it must delete that object, and objects handed back by getters are wrapped as non-owning
 * views. Every call goes straight to CxFModulePINVOKE, and calls that pass strings or objects then
 * rethrow any exception the native side left pending. Setters report status as elmx_error codes.
 * Lists are grown by append or insert, then filled through the view that back_ or get_ returns.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v2 {

  public class ColorType : IDisposable {
    /// <summary>
    /// Native pointer held in a HandleRef so this wrapper stays reachable until each native call
    /// returns. Dispose zeroes it, after which every call passes a null pointer.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True only when a public constructor created or copied the native object, so this wrapper
    /// must delete it. Views from get_, back_ and assign_ are built with false, so disposing them
    /// frees nothing.
    /// </summary>
    protected bool swigCMemOwn;
    internal ColorType(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }
    /// <summary>
    /// A null wrapper becomes a zero pointer, so passing null hands the native call a null object
    /// instead of throwing here.
    /// </summary>
    internal static HandleRef getCPtr(ColorType obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    /// <summary>
    /// Runs only when Dispose was never called, because Dispose suppresses finalization.
    /// </summary>
    ~ColorType() {
      Dispose();
    }
    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          // The flag is cleared under the lock before the delete, so a second Dispose, from user
          // code or the finalizer, finds nothing to delete and the native object is deleted at
          // most once.
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ColorType(swigCPtr);
        }
        // The handle is cleared even for non-owning views, so a disposed wrapper never reaches the
        // native object again.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
        GC.SuppressFinalize(this);
      }
    }
    /// <summary>
    /// Creates a fresh native object that this wrapper owns and deletes on Dispose.
    /// </summary>
    public ColorType() : this(CxFModulePINVOKE.new_ColorType__SWIG_0(), true) {
    }
    /// <summary>
    /// Copies ar_rhs into a new owned native object. A null ar_rhs reaches the native side as a
    /// zero pointer, and any exception it records is rethrown once construction finishes.
    /// </summary>
    public ColorType(ColorType ar_rhs) : this(CxFModulePINVOKE.new_ColorType__SWIG_1(ColorType.getCPtr(ar_rhs)), true) {
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    }
    /// <summary>
    /// Exchanges contents on the native side only: both wrappers keep their own pointers and
    /// ownership flags.
    /// </summary>
    public void swap(ColorType ar_rhs) {
      CxFModulePINVOKE.ColorType_swap(swigCPtr, ColorType.getCPtr(ar_rhs));
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public string get_ColorName() {
      IntPtr cPtr = CxFModulePINVOKE.ColorType_get_ColorName(swigCPtr);
      // The native getter hands back a BSTR. Its text is copied into a managed string first and
      // only then freed, so these two steps cannot be swapped.
      string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(cPtr);
      System.Runtime.InteropServices.Marshal.FreeBSTR(cPtr);
      return ret;
    }

    public elmx_error set_ColorName(string a) {
      // The native int status is cast to elmx_error. CxFModule.get_error_description turns it into
      // readable text.
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorType_set_ColorName(swigCPtr, a);
      // The native setter may record an exception instead of returning normally. It is rethrown
      // here, so the status is returned only when none is pending.
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string get_UniqueID() {
      IntPtr cPtr = CxFModulePINVOKE.ColorType_get_UniqueID(swigCPtr);
      string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(cPtr);
      System.Runtime.InteropServices.Marshal.FreeBSTR(cPtr);
      return ret;
    }

    public elmx_error set_UniqueID(string a) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorType_set_UniqueID(swigCPtr, a);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// UniqueID is optional: this reports whether it is present, and unset_UniqueID removes it
    /// again.
    /// </summary>
    public bool isset_UniqueID() {
      bool ret = CxFModulePINVOKE.ColorType_isset_UniqueID(swigCPtr);
      return ret;
    }

    public void unset_UniqueID() {
      CxFModulePINVOKE.ColorType_unset_UniqueID(swigCPtr);
    }

    public string get_ColorNumber() {
      IntPtr cPtr = CxFModulePINVOKE.ColorType_get_ColorNumber(swigCPtr);
      string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(cPtr);
      System.Runtime.InteropServices.Marshal.FreeBSTR(cPtr);
      return ret;
    }

    public elmx_error set_ColorNumber(string a) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorType_set_ColorNumber(swigCPtr, a);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool isset_ColorNumber() {
      bool ret = CxFModulePINVOKE.ColorType_isset_ColorNumber(swigCPtr);
      return ret;
    }

    public void unset_ColorNumber() {
      CxFModulePINVOKE.ColorType_unset_ColorNumber(swigCPtr);
    }

    public string get_Comments() {
      IntPtr cPtr = CxFModulePINVOKE.ColorType_get_Comments(swigCPtr);
      string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(cPtr);
      System.Runtime.InteropServices.Marshal.FreeBSTR(cPtr);
      return ret;
    }

    public elmx_error set_Comments(string a) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorType_set_Comments(swigCPtr, a);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool isset_Comments() {
      bool ret = CxFModulePINVOKE.ColorType_isset_Comments(swigCPtr);
      return ret;
    }

    public void unset_Comments() {
      CxFModulePINVOKE.ColorType_unset_Comments(swigCPtr);
    }

    public CustomAttributeType get_CustomAttribute(uint a_index) {
      // Wraps the element at a_index without taking ownership, so disposing the result leaves the
      // element in this record.
      CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.ColorType_get_CustomAttribute__SWIG_0(swigCPtr, a_index), false);
      return ret;
    }

    /// <summary>
    /// Appends an element without a value and reports status only. back_CustomAttribute then wraps
    /// the newest element so it can be filled.
    /// </summary>
    public elmx_error append_CustomAttribute() {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorType_append_CustomAttribute(swigCPtr);
      return ret;
    }

    public CustomAttributeType back_CustomAttribute() {
      CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.ColorType_back_CustomAttribute(swigCPtr), false);
      return ret;
    }

    /// <summary>
    /// Inserts an element without a value at a_index, which get_CustomAttribute with the same index
    /// then returns for filling.
    /// </summary>
    public elmx_error insert_CustomAttribute(uint a_index) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorType_insert_CustomAttribute(swigCPtr, a_index);
      return ret;
    }

    public void delete_CustomAttribute(uint a_index) {
      CxFModulePINVOKE.ColorType_delete_CustomAttribute(swigCPtr, a_index);
    }

    public void clear_CustomAttribute() {
      CxFModulePINVOKE.ColorType_clear_CustomAttribute(swigCPtr);
    }

    /// <summary>
    /// Passes a's native object for slot a_index and wraps the returned pointer without owning it.
    /// A null a reaches the native side as a zero pointer.
    /// </summary>
    public CustomAttributeType assign_CustomAttribute(uint a_index, CustomAttributeType a) {
      CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.ColorType_assign_CustomAttribute(swigCPtr, a_index, CustomAttributeType.getCPtr(a)), false);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint size_CustomAttribute() {
      uint ret = CxFModulePINVOKE.ColorType_size_CustomAttribute(swigCPtr);
      return ret;
    }

    public c_datetime get_ChangeHistory(uint a_index) {
      c_datetime ret = new c_datetime(CxFModulePINVOKE.ColorType_get_ChangeHistory(swigCPtr, a_index), false);
      return ret;
    }

    /// <summary>
    /// Unlike CustomAttribute, ChangeHistory entries are passed in as values through set_, append_
    /// and insert_, and each of these is followed by a pending-exception check.
    /// </summary>
    public elmx_error set_ChangeHistory(uint a_index, c_datetime a) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorType_set_ChangeHistory(swigCPtr, a_index, c_datetime.getCPtr(a));
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public elmx_error append_ChangeHistory(c_datetime a) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorType_append_ChangeHistory(swigCPtr, c_datetime.getCPtr(a));
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public elmx_error insert_ChangeHistory(uint a_index, c_datetime a) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorType_insert_ChangeHistory(swigCPtr, a_index, c_datetime.getCPtr(a));
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void delete_ChangeHistory(uint a_index) {
      CxFModulePINVOKE.ColorType_delete_ChangeHistory(swigCPtr, a_index);
    }

    public void clear_ChangeHistory() {
      CxFModulePINVOKE.ColorType_clear_ChangeHistory(swigCPtr);
    }

    public uint size_ChangeHistory() {
      uint ret = CxFModulePINVOKE.ColorType_size_ChangeHistory(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Owner is a single optional part. This returns a non-owning view, while isset_Owner and
    /// unset_Owner test and clear whether it is present.
    /// </summary>
    public OwnerType get_Owner() {
      OwnerType ret = new OwnerType(CxFModulePINVOKE.ColorType_get_Owner__SWIG_0(swigCPtr), false);
      return ret;
    }

    public OwnerType assign_Owner(OwnerType a) {
      OwnerType ret = new OwnerType(CxFModulePINVOKE.ColorType_assign_Owner(swigCPtr, OwnerType.getCPtr(a)), false);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool isset_Owner() {
      bool ret = CxFModulePINVOKE.ColorType_isset_Owner(swigCPtr);
      return ret;
    }

    public void unset_Owner() {
      CxFModulePINVOKE.ColorType_unset_Owner(swigCPtr);
    }

    public string get_SemanticAssociation(uint a_index) {
      IntPtr cPtr = CxFModulePINVOKE.ColorType_get_SemanticAssociation(swigCPtr, a_index);
      // Same copy-then-free BSTR handling as the single-value getters, applied to the entry at
      // a_index.
      string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(cPtr);
      System.Runtime.InteropServices.Marshal.FreeBSTR(cPtr);
      return ret;
    }

    public elmx_error set_SemanticAssociation(uint a_index, string a) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorType_set_SemanticAssociation(swigCPtr, a_index, a);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public elmx_error append_SemanticAssociation(string a) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorType_append_SemanticAssociation(swigCPtr, a);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public elmx_error insert_SemanticAssociation(uint a_index, string a) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorType_insert_SemanticAssociation(swigCPtr, a_index, a);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void delete_SemanticAssociation(uint a_index) {
      CxFModulePINVOKE.ColorType_delete_SemanticAssociation(swigCPtr, a_index);
    }

    public void clear_SemanticAssociation() {
      CxFModulePINVOKE.ColorType_clear_SemanticAssociation(swigCPtr);
    }

    public uint size_SemanticAssociation() {
      uint ret = CxFModulePINVOKE.ColorType_size_SemanticAssociation(swigCPtr);
      return ret;
    }

    public sg_ColorSpace get_ColorSpace(uint a_index) {
      sg_ColorSpace ret = new sg_ColorSpace(CxFModulePINVOKE.ColorType_get_ColorSpace__SWIG_0(swigCPtr, a_index), false);
      return ret;
    }

    /// <summary>
    /// ColorSpace follows the CustomAttribute pattern: append or insert an element without a value,
    /// then reach it through back_ColorSpace or get_ColorSpace.
    /// </summary>
    public elmx_error append_ColorSpace() {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorType_append_ColorSpace(swigCPtr);
      return ret;
    }

    public sg_ColorSpace back_ColorSpace() {
      sg_ColorSpace ret = new sg_ColorSpace(CxFModulePINVOKE.ColorType_back_ColorSpace(swigCPtr), false);
      return ret;
    }

    public elmx_error insert_ColorSpace(uint a_index) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorType_insert_ColorSpace(swigCPtr, a_index);
      return ret;
    }

    public void delete_ColorSpace(uint a_index) {
      CxFModulePINVOKE.ColorType_delete_ColorSpace(swigCPtr, a_index);
    }

    public void clear_ColorSpace() {
      CxFModulePINVOKE.ColorType_clear_ColorSpace(swigCPtr);
    }

    public sg_ColorSpace assign_ColorSpace(uint a_index, sg_ColorSpace a) {
      sg_ColorSpace ret = new sg_ColorSpace(CxFModulePINVOKE.ColorType_assign_ColorSpace(swigCPtr, a_index, sg_ColorSpace.getCPtr(a)), false);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint size_ColorSpace() {
      uint ret = CxFModulePINVOKE.ColorType_size_ColorSpace(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Substrate uses the same single-optional-part pattern as Owner: a non-owning view plus isset_
    /// and unset_.
    /// </summary>
    public sg_Substrate get_Substrate() {
      sg_Substrate ret = new sg_Substrate(CxFModulePINVOKE.ColorType_get_Substrate__SWIG_0(swigCPtr), false);
      return ret;
    }

    public sg_Substrate assign_Substrate(sg_Substrate a) {
      sg_Substrate ret = new sg_Substrate(CxFModulePINVOKE.ColorType_assign_Substrate(swigCPtr, sg_Substrate.getCPtr(a)), false);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool isset_Substrate() {
      bool ret = CxFModulePINVOKE.ColorType_isset_Substrate(swigCPtr);
      return ret;
    }

    public void unset_Substrate() {
      CxFModulePINVOKE.ColorType_unset_Substrate(swigCPtr);
    }

    /// <summary>
    /// The answer comes entirely from the native object, and nothing is checked on the managed
    /// side.
    /// </summary>
    public bool is_occurs_ok() {
      bool ret = CxFModulePINVOKE.ColorType_is_occurs_ok(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Resets the native object in place. The wrapper keeps its pointer and ownership flag.
    /// </summary>
    public void reset() {
      CxFModulePINVOKE.ColorType_reset(swigCPtr);
    }

  }

}

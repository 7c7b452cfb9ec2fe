/*
 * Wraps native palette, standard-deviation function and CMYK colour-space objects so .NET code can
 * read and edit them through P/Invoke calls to CxFModulePINVOKE. Each wrapper holds a HandleRef to
 * its native object and a flag saying whether it must delete that object. Derived wrappers pass an
 * upcast pointer to their base and keep the original for their own calls, so one object carries a
 * handle per level that all share one ownership flag. After calls that can fail natively, any
 * stored SWIGPendingException is rethrown as a .NET exception before the result is returned.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class PaletteType : IDisposable {
  /// <summary>
  /// Pairs the native address with this wrapper, so the wrapper stays reachable for the length of a
  /// native call and its finalizer cannot delete the object mid-call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. It is protected so derived Dispose
  /// methods can test and clear the same flag.
  /// </summary>
  protected bool swigCMemOwn;
  
  /// <summary>
  /// cMemoryOwn is false for views into memory held by another object, as in get_CustomAttribute,
  /// and true for objects built by the public constructors or by clone.
  /// </summary>
  internal PaletteType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(PaletteType obj) {
    // A null wrapper maps to a zero handle, so passing null to a native call sends a null pointer
    // instead of throwing NullReferenceException here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Lets wrappers that were never disposed explicitly still release their native object when
  /// collected.
  /// </summary>
  ~PaletteType() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock keeps a Dispose call and the finalizer from both reaching delete at once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // Clearing the flag before deleting makes any second Dispose skip the delete, so the
        // object is freed at most once.
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_PaletteType(swigCPtr);
      }
      // The handle is zeroed even for non-owning views, so later calls on a disposed wrapper pass
      // a null pointer rather than a stale one.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // After an explicit Dispose the finalizer has nothing left to do, so it is switched off.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Builds a fresh native palette that this wrapper owns and deletes on Dispose.
  /// </summary>
  public PaletteType() : this(CxFModulePINVOKE.new_PaletteType__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies ar_rhs into a new owned native palette; a null ar_rhs reaches the native side as a zero
  /// pointer.
  /// </summary>
  public PaletteType(PaletteType ar_rhs) : this(CxFModulePINVOKE.new_PaletteType__SWIG_1(PaletteType.getCPtr(ar_rhs)), true) {
    // A native failure is only recorded during the call; this check turns it into a .NET exception
    // once the call returns.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(PaletteType ar_rhs) {
    // Exchanges contents with ar_rhs natively. Each wrapper keeps its own handle and ownership.
    CxFModulePINVOKE.PaletteType_swap(swigCPtr, PaletteType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_PaletteName() {
    // The native getter returns a BSTR that the caller must free. It is copied into a managed
    // string and then released, so dropping FreeBSTR would leak one BSTR per call.
    IntPtr tmpOut = CxFModulePINVOKE.PaletteType_get_PaletteName(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(tmpOut);
    Marshal.FreeBSTR(tmpOut);
    return ret;
  }

  public elmx_error set_PaletteName(string a) {
    // The native status code is cast to elmx_error and returned; a pending native exception is
    // thrown first.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PaletteType_set_PaletteName(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_PalettePartNumber() {
    IntPtr tmpOut = CxFModulePINVOKE.PaletteType_get_PalettePartNumber(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(tmpOut);
    Marshal.FreeBSTR(tmpOut);
    return ret;
  }

  public elmx_error set_PalettePartNumber(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PaletteType_set_PalettePartNumber(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The part number is optional, and isset tells an absent value apart from one that was set.
  /// PaletteName has no isset or unset pair.
  /// </summary>
  public bool isset_PalettePartNumber() {
    bool ret = CxFModulePINVOKE.PaletteType_isset_PalettePartNumber(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Marks the optional part number absent again.
  /// </summary>
  public void unset_PalettePartNumber() {
    CxFModulePINVOKE.PaletteType_unset_PalettePartNumber(swigCPtr);
  }

  public string get_PaletteVersion() {
    IntPtr tmpOut = CxFModulePINVOKE.PaletteType_get_PaletteVersion(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(tmpOut);
    Marshal.FreeBSTR(tmpOut);
    return ret;
  }

  public elmx_error set_PaletteVersion(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PaletteType_set_PaletteVersion(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_PaletteVersion() {
    bool ret = CxFModulePINVOKE.PaletteType_isset_PaletteVersion(swigCPtr);
    return ret;
  }

  public void unset_PaletteVersion() {
    CxFModulePINVOKE.PaletteType_unset_PaletteVersion(swigCPtr);
  }

  public string get_UniqueID() {
    IntPtr tmpOut = CxFModulePINVOKE.PaletteType_get_UniqueID(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(tmpOut);
    Marshal.FreeBSTR(tmpOut);
    return ret;
  }

  public elmx_error set_UniqueID(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PaletteType_set_UniqueID(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_UniqueID() {
    bool ret = CxFModulePINVOKE.PaletteType_isset_UniqueID(swigCPtr);
    return ret;
  }

  public void unset_UniqueID() {
    CxFModulePINVOKE.PaletteType_unset_UniqueID(swigCPtr);
  }

  public string get_Comments() {
    IntPtr tmpOut = CxFModulePINVOKE.PaletteType_get_Comments(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(tmpOut);
    Marshal.FreeBSTR(tmpOut);
    return ret;
  }

  public elmx_error set_Comments(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PaletteType_set_Comments(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Comments() {
    bool ret = CxFModulePINVOKE.PaletteType_isset_Comments(swigCPtr);
    return ret;
  }

  public void unset_Comments() {
    CxFModulePINVOKE.PaletteType_unset_Comments(swigCPtr);
  }

  /// <summary>
  /// Returns a non-owning view of the stored element. Disposing it never frees the element, and
  /// because the view holds no reference to this palette, keeping the palette alive is the caller's
  /// job.
  /// </summary>
  public CustomAttributeType get_CustomAttribute(uint a_index) {
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.PaletteType_get_CustomAttribute__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// Adds one default element with no value passed in. To fill it, fetch it with
  /// back_CustomAttribute and edit it through that view.
  /// </summary>
  public elmx_error append_CustomAttribute() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PaletteType_append_CustomAttribute(swigCPtr);
    return ret;
  }

  public CustomAttributeType back_CustomAttribute() {
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.PaletteType_back_CustomAttribute(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Inserts a default element at a_index. The result is a status code; no exception is thrown.
  /// </summary>
  public elmx_error insert_CustomAttribute(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PaletteType_insert_CustomAttribute(swigCPtr, a_index);
    return ret;
  }

  public void delete_CustomAttribute(uint a_index) {
    CxFModulePINVOKE.PaletteType_delete_CustomAttribute(swigCPtr, a_index);
  }

  public void clear_CustomAttribute() {
    CxFModulePINVOKE.PaletteType_clear_CustomAttribute(swigCPtr);
  }

  /// <summary>
  /// Stores a copy of a at a_index and returns a non-owning view of the stored element, not of a.
  /// </summary>
  public CustomAttributeType assign_CustomAttribute(uint a_index, CustomAttributeType a) {
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.PaletteType_assign_CustomAttribute(swigCPtr, a_index, CustomAttributeType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Counts use uint. Valid indexes for get_CustomAttribute run from 0 to size minus 1, so an empty
  /// list has none.
  /// </summary>
  public uint size_CustomAttribute() {
    uint ret = CxFModulePINVOKE.PaletteType_size_CustomAttribute(swigCPtr);
    return ret;
  }

  /// <summary>
  /// ChangeHistory entries are c_datetime values that are passed in by append, insert or set,
  /// unlike CustomAttribute elements, which are appended empty and then edited.
  /// </summary>
  public c_datetime get_ChangeHistory(uint a_index) {
    c_datetime ret = new c_datetime(CxFModulePINVOKE.PaletteType_get_ChangeHistory(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error set_ChangeHistory(uint a_index, c_datetime a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PaletteType_set_ChangeHistory(swigCPtr, a_index, c_datetime.getCPtr(a));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error append_ChangeHistory(c_datetime a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PaletteType_append_ChangeHistory(swigCPtr, c_datetime.getCPtr(a));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error insert_ChangeHistory(uint a_index, c_datetime a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PaletteType_insert_ChangeHistory(swigCPtr, a_index, c_datetime.getCPtr(a));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes the entry at a_index. No status is returned, so a bad index goes unreported here.
  /// </summary>
  public void delete_ChangeHistory(uint a_index) {
    CxFModulePINVOKE.PaletteType_delete_ChangeHistory(swigCPtr, a_index);
  }

  public void clear_ChangeHistory() {
    CxFModulePINVOKE.PaletteType_clear_ChangeHistory(swigCPtr);
  }

  public uint size_ChangeHistory() {
    uint ret = CxFModulePINVOKE.PaletteType_size_ChangeHistory(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Non-owning view of the optional owner. Check isset_Owner first if absence matters.
  /// </summary>
  public OwnerType get_Owner() {
    OwnerType ret = new OwnerType(CxFModulePINVOKE.PaletteType_get_Owner__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Copies a into the owner slot and returns a view of the stored copy.
  /// </summary>
  public OwnerType assign_Owner(OwnerType a) {
    OwnerType ret = new OwnerType(CxFModulePINVOKE.PaletteType_assign_Owner(swigCPtr, OwnerType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Owner() {
    bool ret = CxFModulePINVOKE.PaletteType_isset_Owner(swigCPtr);
    return ret;
  }

  public void unset_Owner() {
    CxFModulePINVOKE.PaletteType_unset_Owner(swigCPtr);
  }

  /// <summary>
  /// SemanticAssociation is an indexed list of strings. Each read copies and frees a BSTR, as the
  /// single-string getters do.
  /// </summary>
  public string get_SemanticAssociation(uint a_index) {
    IntPtr tmpOut = CxFModulePINVOKE.PaletteType_get_SemanticAssociation(swigCPtr, a_index);
    string ret = Marshal.PtrToStringBSTR(tmpOut);
    Marshal.FreeBSTR(tmpOut);
    return ret;
  }

  public elmx_error set_SemanticAssociation(uint a_index, string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PaletteType_set_SemanticAssociation(swigCPtr, a_index, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error append_SemanticAssociation(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PaletteType_append_SemanticAssociation(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error insert_SemanticAssociation(uint a_index, string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PaletteType_insert_SemanticAssociation(swigCPtr, a_index, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void delete_SemanticAssociation(uint a_index) {
    CxFModulePINVOKE.PaletteType_delete_SemanticAssociation(swigCPtr, a_index);
  }

  public void clear_SemanticAssociation() {
    CxFModulePINVOKE.PaletteType_clear_SemanticAssociation(swigCPtr);
  }

  public uint size_SemanticAssociation() {
    uint ret = CxFModulePINVOKE.PaletteType_size_SemanticAssociation(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Non-owning view of the optional colour-space specification.
  /// </summary>
  public CollectionColorSpaceSpecificationType get_CollectionColorSpaceSpecification() {
    CollectionColorSpaceSpecificationType ret = new CollectionColorSpaceSpecificationType(CxFModulePINVOKE.PaletteType_get_CollectionColorSpaceSpecification__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Stores a copy of a as the specification and returns a view of the stored copy.
  /// </summary>
  public CollectionColorSpaceSpecificationType assign_CollectionColorSpaceSpecification(CollectionColorSpaceSpecificationType a) {
    CollectionColorSpaceSpecificationType ret = new CollectionColorSpaceSpecificationType(CxFModulePINVOKE.PaletteType_assign_CollectionColorSpaceSpecification(swigCPtr, CollectionColorSpaceSpecificationType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_CollectionColorSpaceSpecification() {
    bool ret = CxFModulePINVOKE.PaletteType_isset_CollectionColorSpaceSpecification(swigCPtr);
    return ret;
  }

  public void unset_CollectionColorSpaceSpecification() {
    CxFModulePINVOKE.PaletteType_unset_CollectionColorSpaceSpecification(swigCPtr);
  }

  /// <summary>
  /// ColorSet elements follow the same pattern as CustomAttribute: append a default element, then
  /// edit it through back_ColorSet or get_ColorSet.
  /// </summary>
  public ColorSetType get_ColorSet(uint a_index) {
    ColorSetType ret = new ColorSetType(CxFModulePINVOKE.PaletteType_get_ColorSet__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_ColorSet() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PaletteType_append_ColorSet(swigCPtr);
    return ret;
  }

  public ColorSetType back_ColorSet() {
    ColorSetType ret = new ColorSetType(CxFModulePINVOKE.PaletteType_back_ColorSet(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_ColorSet(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PaletteType_insert_ColorSet(swigCPtr, a_index);
    return ret;
  }

  public void delete_ColorSet(uint a_index) {
    CxFModulePINVOKE.PaletteType_delete_ColorSet(swigCPtr, a_index);
  }

  public void clear_ColorSet() {
    CxFModulePINVOKE.PaletteType_clear_ColorSet(swigCPtr);
  }

  /// <summary>
  /// Copies a into slot a_index and returns a view of the stored element.
  /// </summary>
  public ColorSetType assign_ColorSet(uint a_index, ColorSetType a) {
    ColorSetType ret = new ColorSetType(CxFModulePINVOKE.PaletteType_assign_ColorSet(swigCPtr, a_index, ColorSetType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_ColorSet() {
    uint ret = CxFModulePINVOKE.PaletteType_size_ColorSet(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the native check's result as is.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.PaletteType_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Native reset of this palette; the wrapper's handle and ownership stay as they were.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.PaletteType_reset(swigCPtr);
  }

}

/// <summary>
/// The base wrapper receives the pointer converted by FunctionStdDevZUpcast, while this class keeps
/// the unconverted pointer for its own native calls. Both levels share the base's ownership flag.
/// </summary>
public class FunctionStdDevZ : FunctionStdDevZType {
  /// <summary>
  /// Private to this level and distinct from the base's field of the same name. It holds the
  /// pointer type that the FunctionStdDevZ calls expect.
  /// </summary>
  private HandleRef swigCPtr;

  internal FunctionStdDevZ(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.FunctionStdDevZUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FunctionStdDevZ obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FunctionStdDevZ() {
    Dispose();
  }

  /// <summary>
  /// Works from the most derived level down. This level deletes through its own handle, and
  /// base.Dispose then sees swigCMemOwn already false, so it only zeroes its handle and no second
  /// delete happens.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_FunctionStdDevZ(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Creates an owned native object and passes it both to this level and, upcast, to the base.
  /// </summary>
  public FunctionStdDevZ() : this(CxFModulePINVOKE.new_FunctionStdDevZ__SWIG_0(), true) {
  }

  /// <summary>
  /// Owned native copy of ar_rhs; a null ar_rhs is sent as a zero pointer.
  /// </summary>
  public FunctionStdDevZ(FunctionStdDevZ ar_rhs) : this(CxFModulePINVOKE.new_FunctionStdDevZ__SWIG_1(FunctionStdDevZ.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Writes this object to the named file and reports the outcome only through the returned status;
  /// no pending exception is checked.
  /// </summary>
  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionStdDevZ_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Reads this object from the named file, with failure reported only by the status code.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionStdDevZ_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Reads from a string buffer, with a_memory_size passed alongside it to the native side.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionStdDevZ_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

/// <summary>
/// Colour space with four double components and a list of spot colours. Like FunctionStdDevZ, it
/// keeps its own pointer and passes the upcast one to ColorSpaceType.
/// </summary>
public class ColorSpaceCMYKType : ColorSpaceType {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted by ColorSpaceCMYKTypeUpcast; this level keeps cPtr for the
  /// ColorSpaceCMYKType calls.
  /// </summary>
  internal ColorSpaceCMYKType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceCMYKTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceCMYKType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceCMYKType() {
    Dispose();
  }

  /// <summary>
  /// Deletes through this level's handle when owned, then clears the flag, so base.Dispose finds
  /// swigCMemOwn false and skips its own delete.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceCMYKType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Owned native CMYK colour space with default contents.
  /// </summary>
  public ColorSpaceCMYKType() : this(CxFModulePINVOKE.new_ColorSpaceCMYKType__SWIG_0(), true) {
  }

  public ColorSpaceCMYKType(ColorSpaceCMYKType ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceCMYKType__SWIG_1(ColorSpaceCMYKType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The wrapper is created with ownership true, as it comes from a clone, so it frees
  /// the native clone; a zero pointer gives null.
  /// </summary>
  public override ColorSpaceType clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceCMYKType_clone(swigCPtr);
    ColorSpaceCMYKType ret = (cPtr == IntPtr.Zero) ? null : new ColorSpaceCMYKType(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Exchanges native contents with ar_rhs; handles and ownership stay with their wrappers.
  /// </summary>
  public void swap(ColorSpaceCMYKType ar_rhs) {
    CxFModulePINVOKE.ColorSpaceCMYKType_swap(swigCPtr, ColorSpaceCMYKType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and declared new, so it hides the base's id rather than overriding it: a ColorSpaceType
  /// reference reads the base value. The ANSI string is copied and not freed, unlike the BSTR
  /// getters.
  /// </summary>
  public new static string id {
    set {
      CxFModulePINVOKE.ColorSpaceCMYKType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.ColorSpaceCMYKType_id_get();
      string ret = Marshal.PtrToStringAnsi(cPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Virtual, unlike the static id, so a call through a ColorSpaceType reference to a CMYK object
  /// reaches this override.
  /// </summary>
  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceCMYKType_getid(swigCPtr);
    string ret = Marshal.PtrToStringAnsi(cPtr);
    return ret;
  }

  /// <summary>
  /// The native side compares a_id against this object and returns the result directly.
  /// </summary>
  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.ColorSpaceCMYKType_has_id(swigCPtr, a_id);
    return ret;
  }

  /// <summary>
  /// BSTR copied into a managed string and then freed, as in PaletteType.
  /// </summary>
  public string get_Name() {
    IntPtr tmpOut = CxFModulePINVOKE.ColorSpaceCMYKType_get_Name(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(tmpOut);
    Marshal.FreeBSTR(tmpOut);
    return ret;
  }

  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceCMYKType_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorSpaceCMYKType_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ColorSpaceCMYKType_unset_Name(swigCPtr);
  }

  /// <summary>
  /// Non-owning view of the nested spectrum specification, valid only while this object is alive.
  /// </summary>
  public ColorSpaceSpecificationSpectrumGeneric get_ColorSpaceSpecificationSpectrumGeneric() {
    ColorSpaceSpecificationSpectrumGeneric ret = new ColorSpaceSpecificationSpectrumGeneric(CxFModulePINVOKE.ColorSpaceCMYKType_get_ColorSpaceSpecificationSpectrumGeneric__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Stores a copy of a and returns a view of the stored copy.
  /// </summary>
  public ColorSpaceSpecificationSpectrumGeneric assign_ColorSpaceSpecificationSpectrumGeneric(ColorSpaceSpecificationSpectrumGeneric a) {
    ColorSpaceSpecificationSpectrumGeneric ret = new ColorSpaceSpecificationSpectrumGeneric(CxFModulePINVOKE.ColorSpaceCMYKType_assign_ColorSpaceSpecificationSpectrumGeneric(swigCPtr, ColorSpaceSpecificationSpectrumGeneric.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Components are plain doubles read straight from the native object.
  /// </summary>
  public double get_Cyan() {
    double ret = CxFModulePINVOKE.ColorSpaceCMYKType_get_Cyan(swigCPtr);
    return ret;
  }

  /// <summary>
  /// No range check is done on this side; the native setter's status is the only feedback, and no
  /// pending exception is checked.
  /// </summary>
  public elmx_error set_Cyan(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceCMYKType_set_Cyan(swigCPtr, a);
    return ret;
  }

  public double get_Magenta() {
    double ret = CxFModulePINVOKE.ColorSpaceCMYKType_get_Magenta(swigCPtr);
    return ret;
  }

  public elmx_error set_Magenta(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceCMYKType_set_Magenta(swigCPtr, a);
    return ret;
  }

  public double get_Yellow() {
    double ret = CxFModulePINVOKE.ColorSpaceCMYKType_get_Yellow(swigCPtr);
    return ret;
  }

  public elmx_error set_Yellow(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceCMYKType_set_Yellow(swigCPtr, a);
    return ret;
  }

  public double get_Black() {
    double ret = CxFModulePINVOKE.ColorSpaceCMYKType_get_Black(swigCPtr);
    return ret;
  }

  public elmx_error set_Black(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceCMYKType_set_Black(swigCPtr, a);
    return ret;
  }

  /// <summary>
  /// Non-owning view of the spot colour at a_index.
  /// </summary>
  public SpotColorType get_SpotColor(uint a_index) {
    SpotColorType ret = new SpotColorType(CxFModulePINVOKE.ColorSpaceCMYKType_get_SpotColor__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// Appends a default spot colour to edit through back_SpotColor.
  /// </summary>
  public elmx_error append_SpotColor() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceCMYKType_append_SpotColor(swigCPtr);
    return ret;
  }

  public SpotColorType back_SpotColor() {
    SpotColorType ret = new SpotColorType(CxFModulePINVOKE.ColorSpaceCMYKType_back_SpotColor(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_SpotColor(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceCMYKType_insert_SpotColor(swigCPtr, a_index);
    return ret;
  }

  public void delete_SpotColor(uint a_index) {
    CxFModulePINVOKE.ColorSpaceCMYKType_delete_SpotColor(swigCPtr, a_index);
  }

  public void clear_SpotColor() {
    CxFModulePINVOKE.ColorSpaceCMYKType_clear_SpotColor(swigCPtr);
  }

  /// <summary>
  /// Copies a into slot a_index and returns a view of the stored element.
  /// </summary>
  public SpotColorType assign_SpotColor(uint a_index, SpotColorType a) {
    SpotColorType ret = new SpotColorType(CxFModulePINVOKE.ColorSpaceCMYKType_assign_SpotColor(swigCPtr, a_index, SpotColorType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Count of spot colours; valid indexes are 0 to this value minus 1.
  /// </summary>
  public uint size_SpotColor() {
    uint ret = CxFModulePINVOKE.ColorSpaceCMYKType_size_SpotColor(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpaceCMYKType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorSpaceCMYKType_reset(swigCPtr);
  }

}

/// <summary>
/// Third level of the chain. It passes a ColorSpaceCMYKUpcast pointer to ColorSpaceCMYKType and
/// adds file and memory marshalling.
/// </summary>
public class ColorSpaceCMYK : ColorSpaceCMYKType {
  private HandleRef swigCPtr;

  internal ColorSpaceCMYK(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceCMYKUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceCMYK obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceCMYK() {
    Dispose();
  }

  /// <summary>
  /// Deletes through this level's handle and clears the shared flag first, so
  /// ColorSpaceCMYKType.Dispose, reached through base.Dispose, skips its delete and only zeroes its
  /// handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceCMYK(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Owned native object, passed upcast through both base levels.
  /// </summary>
  public ColorSpaceCMYK() : this(CxFModulePINVOKE.new_ColorSpaceCMYK__SWIG_0(), true) {
  }

  public ColorSpaceCMYK(ColorSpaceCMYK ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceCMYK__SWIG_1(ColorSpaceCMYK.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Writes this colour space to the named file; the result is reported only as a status.
  /// </summary>
  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceCMYK_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceCMYK_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Parses from a string buffer, with a_memory_size passed along to the native side.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceCMYK_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}

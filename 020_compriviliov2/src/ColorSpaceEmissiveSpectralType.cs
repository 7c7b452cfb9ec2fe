/*
 * Wraps a native emissive-spectral color space derived from ColorSpaceType. It holds an optional
 * Name, a nested specification and an indexed list of spectral points. The list calls reach the
 * native collection by position and cache nothing on the managed side, so every size or element
 * read goes to native code. Element wrappers returned by the list calls do not own their native
 * objects. Disposal works on two levels: this class deletes the object and clears the shared
 * ownership flag, then base.Dispose runs and finds nothing left to delete.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceEmissiveSpectralType : ColorSpaceType {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base is built on the upcast pointer; this class keeps the derived pointer for its own
  /// native calls.
  /// </summary>
  internal ColorSpaceEmissiveSpectralType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceEmissiveSpectralTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceEmissiveSpectralType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceEmissiveSpectralType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Clearing ownership before the delete stops base.Dispose from deleting the same native
      // object again.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceEmissiveSpectralType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceEmissiveSpectralType() : this(CxFModulePINVOKE.new_ColorSpaceEmissiveSpectralType__SWIG_0(), true) {
  }

  public ColorSpaceEmissiveSpectralType(ColorSpaceEmissiveSpectralType ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceEmissiveSpectralType__SWIG_1(ColorSpaceEmissiveSpectralType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override ColorSpaceType clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceEmissiveSpectralType_clone(swigCPtr);
    // A zero pointer from the native side yields null; otherwise the result is an owning
    // wrapper.
    ColorSpaceEmissiveSpectralType ret = (cPtr == IntPtr.Zero) ? null : new ColorSpaceEmissiveSpectralType(cPtr, true);
    return ret;
  }

  public void swap(ColorSpaceEmissiveSpectralType ar_rhs) {
    CxFModulePINVOKE.ColorSpaceEmissiveSpectralType_swap(swigCPtr, ColorSpaceEmissiveSpectralType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This property is static and shared by every instance. The ANSI result is copied, but the
  /// native buffer is not freed.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.ColorSpaceEmissiveSpectralType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.ColorSpaceEmissiveSpectralType_id_get();
      string ret = Marshal.PtrToStringAnsi(cPtr);
      return ret;
    } 
  }

  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceEmissiveSpectralType_getid(swigCPtr);
    string ret = Marshal.PtrToStringAnsi(cPtr);
    return ret;
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.ColorSpaceEmissiveSpectralType_has_id(swigCPtr, a_id);
    return ret;
  }

  public string get_Name() {
    // The BSTR is copied and then freed, so each call allocates and releases one native string.
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceEmissiveSpectralType_get_Name(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceEmissiveSpectralType_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorSpaceEmissiveSpectralType_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ColorSpaceEmissiveSpectralType_unset_Name(swigCPtr);
  }

  public ColorSpaceSpecificationEmissiveSpectral get_ColorSpaceSpecificationEmissiveSpectral() {
    // The returned wrapper does not own the specification, so disposing it leaves the native
    // member alone.
    ColorSpaceSpecificationEmissiveSpectral ret = new ColorSpaceSpecificationEmissiveSpectral(CxFModulePINVOKE.ColorSpaceEmissiveSpectralType_get_ColorSpaceSpecificationEmissiveSpectral__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ColorSpaceSpecificationEmissiveSpectral assign_ColorSpaceSpecificationEmissiveSpectral(ColorSpaceSpecificationEmissiveSpectral a) {
    ColorSpaceSpecificationEmissiveSpectral ret = new ColorSpaceSpecificationEmissiveSpectral(CxFModulePINVOKE.ColorSpaceEmissiveSpectralType_assign_ColorSpaceSpecificationEmissiveSpectral(swigCPtr, ColorSpaceSpecificationEmissiveSpectral.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EmissiveSpectralPointType get_EmissiveSpectralPoint(uint a_index) {
    // a_index is unsigned and passed to native code unchanged. The element wrapper that comes back
    // does not own its native point.
    EmissiveSpectralPointType ret = new EmissiveSpectralPointType(CxFModulePINVOKE.ColorSpaceEmissiveSpectralType_get_EmissiveSpectralPoint__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_EmissiveSpectralPoint() {
    // Only an error code comes back, not the element. back_EmissiveSpectralPoint wraps the element
    // that native code treats as the last one.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceEmissiveSpectralType_append_EmissiveSpectralPoint(swigCPtr);
    return ret;
  }

  public EmissiveSpectralPointType back_EmissiveSpectralPoint() {
    EmissiveSpectralPointType ret = new EmissiveSpectralPointType(CxFModulePINVOKE.ColorSpaceEmissiveSpectralType_back_EmissiveSpectralPoint(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_EmissiveSpectralPoint(uint a_index) {
    // Like append, insert returns only an error code; get_EmissiveSpectralPoint with the same
    // index wraps the element at that position.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceEmissiveSpectralType_insert_EmissiveSpectralPoint(swigCPtr, a_index);
    return ret;
  }

  public void delete_EmissiveSpectralPoint(uint a_index) {
    // delete and clear return nothing, so no failure from them is reported through elmx_error.
    CxFModulePINVOKE.ColorSpaceEmissiveSpectralType_delete_EmissiveSpectralPoint(swigCPtr, a_index);
  }

  public void clear_EmissiveSpectralPoint() {
    CxFModulePINVOKE.ColorSpaceEmissiveSpectralType_clear_EmissiveSpectralPoint(swigCPtr);
  }

  public EmissiveSpectralPointType assign_EmissiveSpectralPoint(uint a_index, EmissiveSpectralPointType a) {
    // Passes a for the element at a_index, wraps the returned pointer without ownership, and then
    // rethrows any exception native code recorded.
    EmissiveSpectralPointType ret = new EmissiveSpectralPointType(CxFModulePINVOKE.ColorSpaceEmissiveSpectralType_assign_EmissiveSpectralPoint(swigCPtr, a_index, EmissiveSpectralPointType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_EmissiveSpectralPoint() {
    // The count is unsigned. With a size of 0, the expression size minus 1 wraps to 4294967295, so
    // loops over the points should use index < size.
    uint ret = CxFModulePINVOKE.ColorSpaceEmissiveSpectralType_size_EmissiveSpectralPoint(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpaceEmissiveSpectralType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorSpaceEmissiveSpectralType_reset(swigCPtr);
  }

}

}

/*
 * Wraps a native density colour-space record: a Name text field, one
 * ColorSpaceSpecificationSpectrumGeneric child and an indexed list of DensityType entries. Every
 * member passes this wrapper's handle to a CxFModulePINVOKE entry point and turns the native
 * result into a managed value, copying and freeing any BSTR text it gets back. Child getters
 * return wrappers that do not own their native pointers, while constructors and clone return
 * owning wrappers that Dispose deletes. Calls that can raise a native error check
 * SWIGPendingException afterwards and rethrow it in managed code.
 */
namespace com {
namespace privilio {
namespace v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceDensityType : ColorSpaceType {
  private HandleRef swigCPtr;

  internal ColorSpaceDensityType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceDensityTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so the native side receives a null pointer and no
  /// managed exception is raised.
  /// </summary>
  internal static HandleRef getCPtr(ColorSpaceDensityType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceDensityType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // The delete happens only when the handle is non-zero and this wrapper owns it. The handle
      // is zeroed afterwards, so a second Dispose, for example from the finalizer, does not delete
      // again here.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceDensityType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceDensityType() : this(CxFModulePINVOKE.new_ColorSpaceDensityType__SWIG_0(), true) {
  }

  public ColorSpaceDensityType(ColorSpaceDensityType ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceDensityType__SWIG_1(ColorSpaceDensityType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The clone wrapper owns its pointer, so it frees the copy.
  /// </summary>
  public override ColorSpaceType clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceDensityType_clone(swigCPtr);
    ColorSpaceDensityType ret = (cPtr == IntPtr.Zero) ? null : new ColorSpaceDensityType(cPtr, true);
    return ret;
  }

  public void swap(ColorSpaceDensityType ar_rhs) {
    CxFModulePINVOKE.ColorSpaceDensityType_swap(swigCPtr, ColorSpaceDensityType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so it reads and writes one native value shared by all instances, unlike getid, which
  /// asks this object.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.ColorSpaceDensityType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.ColorSpaceDensityType_id_get();
      return Marshal.PtrToStringAnsi(cPtr);
    } 
  }

  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceDensityType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(cPtr);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.ColorSpaceDensityType_has_id(swigCPtr, a_id);
    return ret;
  }

  public string get_Name() {
    IntPtr tmp= CxFModulePINVOKE.ColorSpaceDensityType_get_Name(swigCPtr);
    // PtrToStringBSTR copies the text into a managed string, and the native BSTR is then freed, so
    // this wrapper releases every BSTR the native getter returns.
    string ret = Marshal.PtrToStringBSTR(tmp);
    Marshal.FreeBSTR(tmp);;return ret;
  }

  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceDensityType_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorSpaceDensityType_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ColorSpaceDensityType_unset_Name(swigCPtr);
  }

  public ColorSpaceSpecificationSpectrumGeneric get_ColorSpaceSpecificationSpectrumGeneric() {
    // The wrapper is built with ownership false, so disposing it never deletes the native child.
    ColorSpaceSpecificationSpectrumGeneric ret = new ColorSpaceSpecificationSpectrumGeneric(CxFModulePINVOKE.ColorSpaceDensityType_get_ColorSpaceSpecificationSpectrumGeneric__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ColorSpaceSpecificationSpectrumGeneric assign_ColorSpaceSpecificationSpectrumGeneric(ColorSpaceSpecificationSpectrumGeneric a) {
    // The argument's pointer is passed, or zero when the argument is null. The result is a
    // non-owning wrapper, and any pending native exception is rethrown before it is returned.
    ColorSpaceSpecificationSpectrumGeneric ret = new ColorSpaceSpecificationSpectrumGeneric(CxFModulePINVOKE.ColorSpaceDensityType_assign_ColorSpaceSpecificationSpectrumGeneric(swigCPtr, ColorSpaceSpecificationSpectrumGeneric.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// a_index is unsigned, so a negative index cannot be passed. The returned DensityType does not
  /// own its native pointer.
  /// </summary>
  public DensityType get_Density(uint a_index) {
    DensityType ret = new DensityType(CxFModulePINVOKE.ColorSpaceDensityType_get_Density__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_Density() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceDensityType_append_Density(swigCPtr);
    return ret;
  }

  public DensityType back_Density() {
    DensityType ret = new DensityType(CxFModulePINVOKE.ColorSpaceDensityType_back_Density(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_Density(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceDensityType_insert_Density(swigCPtr, a_index);
    return ret;
  }

  public void delete_Density(uint a_index) {
    CxFModulePINVOKE.ColorSpaceDensityType_delete_Density(swigCPtr, a_index);
  }

  public void clear_Density() {
    CxFModulePINVOKE.ColorSpaceDensityType_clear_Density(swigCPtr);
  }

  /// <summary>
  /// Passes the index and a's pointer (zero for null) to the native call, and rethrows a pending
  /// native exception before returning the non-owning result.
  /// </summary>
  public DensityType assign_Density(uint a_index, DensityType a) {
    DensityType ret = new DensityType(CxFModulePINVOKE.ColorSpaceDensityType_assign_Density(swigCPtr, a_index, DensityType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_Density() {
    uint ret = CxFModulePINVOKE.ColorSpaceDensityType_size_Density(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpaceDensityType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorSpaceDensityType_reset(swigCPtr);
  }

}

}
}
}

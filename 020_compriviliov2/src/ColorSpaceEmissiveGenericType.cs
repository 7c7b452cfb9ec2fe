/*
 * Wraps a native emissive color-space object as a ColorSpaceType subclass that holds two views of
 * the same native object. The base class keeps the upcast pointer, and this class keeps the
 * derived pointer for its own calls. clone, getid and has_id override base members, so code
 * holding a ColorSpaceType reaches these versions. Besides a Name string and a nested
 * specification, the type carries a list of AxisType elements. That list uses the same
 * append/get/insert/delete/size calls as other lists, all returning non-owning wrappers.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceEmissiveGenericType : ColorSpaceType {
  /// <summary>
  /// Derived-type pointer, kept separately from the base class's handle, which stores the upcast
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor receives the pointer converted by ColorSpaceEmissiveGenericTypeUpcast
  /// along with the ownership flag, so the shared swigCMemOwn is set before this handle is stored.
  /// </summary>
  internal ColorSpaceEmissiveGenericType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceEmissiveGenericTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceEmissiveGenericType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceEmissiveGenericType() {
    Dispose();
  }

  /// <summary>
  /// The derived delete runs first and clears the shared ownership flag before base.Dispose is
  /// called, so the base class then sees swigCMemOwn as false for this object.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceEmissiveGenericType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceEmissiveGenericType() : this(CxFModulePINVOKE.new_ColorSpaceEmissiveGenericType__SWIG_0(), true) {
  }

  public ColorSpaceEmissiveGenericType(ColorSpaceEmissiveGenericType ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceEmissiveGenericType__SWIG_1(ColorSpaceEmissiveGenericType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper owns the clone, so disposing it frees the native object; a
  /// zero pointer comes back as null.
  /// </summary>
  public override ColorSpaceType clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceEmissiveGenericType_clone(swigCPtr);
    // The wrapper is created with the derived type, so callers may downcast a non-null
    // ColorSpaceType result to ColorSpaceEmissiveGenericType.
    ColorSpaceEmissiveGenericType ret = (cPtr == IntPtr.Zero) ? null : new ColorSpaceEmissiveGenericType(cPtr, true);
    return ret;
  }

  public void swap(ColorSpaceEmissiveGenericType ar_rhs) {
    CxFModulePINVOKE.ColorSpaceEmissiveGenericType_swap(swigCPtr, ColorSpaceEmissiveGenericType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so the value is read and written without any instance handle. The getter copies an
  /// ANSI string with PtrToStringAnsi and frees nothing, unlike the BSTR getters below.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.ColorSpaceEmissiveGenericType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.ColorSpaceEmissiveGenericType_id_get();
      return Marshal.PtrToStringAnsi(cPtr);
    } 
  }

  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceEmissiveGenericType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(cPtr);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.ColorSpaceEmissiveGenericType_has_id(swigCPtr, a_id);
    return ret;
  }

  public string get_Name() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceEmissiveGenericType_get_Name(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceEmissiveGenericType_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ColorSpaceSpecificationEmissiveGeneric get_ColorSpaceSpecificationEmissiveGeneric() {
    // Returns the nested specification as a non-owning wrapper; replacing it goes through assign_,
    // which rethrows any native error.
    ColorSpaceSpecificationEmissiveGeneric ret = new ColorSpaceSpecificationEmissiveGeneric(CxFModulePINVOKE.ColorSpaceEmissiveGenericType_get_ColorSpaceSpecificationEmissiveGeneric__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ColorSpaceSpecificationEmissiveGeneric assign_ColorSpaceSpecificationEmissiveGeneric(ColorSpaceSpecificationEmissiveGeneric a) {
    ColorSpaceSpecificationEmissiveGeneric ret = new ColorSpaceSpecificationEmissiveGeneric(CxFModulePINVOKE.ColorSpaceEmissiveGenericType_assign_ColorSpaceSpecificationEmissiveGeneric(swigCPtr, ColorSpaceSpecificationEmissiveGeneric.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AxisType get_Axis(uint a_index) {
    AxisType ret = new AxisType(CxFModulePINVOKE.ColorSpaceEmissiveGenericType_get_Axis__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// As with the other lists, append adds an element without taking a value here; its fields are
  /// filled through back_Axis or get_Axis.
  /// </summary>
  public elmx_error append_Axis() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceEmissiveGenericType_append_Axis(swigCPtr);
    return ret;
  }

  public AxisType back_Axis() {
    AxisType ret = new AxisType(CxFModulePINVOKE.ColorSpaceEmissiveGenericType_back_Axis(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_Axis(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceEmissiveGenericType_insert_Axis(swigCPtr, a_index);
    return ret;
  }

  public void delete_Axis(uint a_index) {
    CxFModulePINVOKE.ColorSpaceEmissiveGenericType_delete_Axis(swigCPtr, a_index);
  }

  public void clear_Axis() {
    CxFModulePINVOKE.ColorSpaceEmissiveGenericType_clear_Axis(swigCPtr);
  }

  public AxisType assign_Axis(uint a_index, AxisType a) {
    AxisType ret = new AxisType(CxFModulePINVOKE.ColorSpaceEmissiveGenericType_assign_Axis(swigCPtr, a_index, AxisType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_Axis() {
    uint ret = CxFModulePINVOKE.ColorSpaceEmissiveGenericType_size_Axis(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpaceEmissiveGenericType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorSpaceEmissiveGenericType_reset(swigCPtr);
  }
}

}

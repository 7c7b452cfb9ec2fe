/*
 * Wraps a native emissive generic color space object and adds whole-object operations: reading and
 * writing it as a file or memory buffer, checking occurrence rules, nil marking and reset. Each
 * call forwards this object's handle to a native routine. The read and write calls report results
 * only through the returned elmx_error, while the copy constructor and swap also turn a pending
 * native error into a thrown exception.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceSpecificationEmissiveGeneric : ColorSpaceSpecificationEmissiveGenericType {
  private HandleRef swigCPtr;
  
  internal ColorSpaceSpecificationEmissiveGeneric(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGenericUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(ColorSpaceSpecificationEmissiveGeneric obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~ColorSpaceSpecificationEmissiveGeneric() {
    Dispose();
  }
  
  public override void Dispose() {
    lock(this) {
      // Only an owning wrapper frees the native object, but the handle is zeroed either way, so
      // any later call passes a zero handle.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceSpecificationEmissiveGeneric(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceSpecificationEmissiveGeneric() : this(CxFModulePINVOKE.new_ColorSpaceSpecificationEmissiveGeneric__SWIG_0(), true) {
  }

  public ColorSpaceSpecificationEmissiveGeneric(ColorSpaceSpecificationEmissiveGeneric ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceSpecificationEmissiveGeneric__SWIG_1(ColorSpaceSpecificationEmissiveGeneric.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Exchanges native contents with ar_rhs; a null argument goes across as a zero handle, and any
  /// error the native side records is thrown after the call returns.
  /// </summary>
  public void swap(ColorSpaceSpecificationEmissiveGeneric ar_rhs) {
    CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGeneric_swap(swigCPtr, ColorSpaceSpecificationEmissiveGeneric.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void setnil_ColorSpaceSpecificationEmissiveGeneric() {
    CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGeneric_setnil_ColorSpaceSpecificationEmissiveGeneric(swigCPtr);
  }

  public bool isnil_ColorSpaceSpecificationEmissiveGeneric() {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGeneric_isnil_ColorSpaceSpecificationEmissiveGeneric(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGeneric_is_occurs_ok(swigCPtr);
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGeneric_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGeneric_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Reads from an in-memory string instead of a file; a_memory_size is handed to the native
  /// routine unchanged.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGeneric_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorSpaceSpecificationEmissiveGeneric_reset(swigCPtr);
  }

}

}

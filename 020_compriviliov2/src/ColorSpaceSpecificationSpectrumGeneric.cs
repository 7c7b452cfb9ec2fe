/*
 * Wraps a native spectrum color-space specification, adding a swap, a nil flag, an occurrence
 * check, file and memory marshalling, and a reset on top of its base type. Every member forwards
 * swigCPtr to the matching CxFModulePINVOKE entry. Calls that take another wrapper check the
 * pending-exception slot afterwards; the others return native results unchanged.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceSpecificationSpectrumGeneric : ColorSpaceSpecificationSpectrumGenericType {
  private HandleRef swigCPtr;
  internal ColorSpaceSpecificationSpectrumGeneric(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGenericUpcast(cPtr), cMemoryOwn) {
    // HandleRef ties this wrapper to the pointer, so the garbage collector cannot finalize the
    // wrapper while a native call using the handle is still running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceSpecificationSpectrumGeneric obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceSpecificationSpectrumGeneric() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // A wrapper built with ownership false, or one already disposed, skips the delete but still
      // clears its handle and runs the base Dispose.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceSpecificationSpectrumGeneric(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceSpecificationSpectrumGeneric() : this(CxFModulePINVOKE.new_ColorSpaceSpecificationSpectrumGeneric__SWIG_0(), true) {
  }

  public ColorSpaceSpecificationSpectrumGeneric(ColorSpaceSpecificationSpectrumGeneric ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceSpecificationSpectrumGeneric__SWIG_1(ColorSpaceSpecificationSpectrumGeneric.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(ColorSpaceSpecificationSpectrumGeneric ar_rhs) {
    // getCPtr turns a null argument into a zero handle; anything the native side flags during the
    // swap is rethrown as a managed exception by the check right after.
    CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGeneric_swap(swigCPtr, ColorSpaceSpecificationSpectrumGeneric.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void setnil_ColorSpaceSpecificationSpectrumGeneric() {
    CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGeneric_setnil_ColorSpaceSpecificationSpectrumGeneric(swigCPtr);
  }

  public bool isnil_ColorSpaceSpecificationSpectrumGeneric() {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGeneric_isnil_ColorSpaceSpecificationSpectrumGeneric(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGeneric_is_occurs_ok(swigCPtr);
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGeneric_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGeneric_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// This overload reads from a string buffer with an explicit size instead of a file name.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGeneric_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorSpaceSpecificationSpectrumGeneric_reset(swigCPtr);
  }

}

}

/*
 * Wraps a native color-space object, and every method forwards the held native pointer to
 * CxFModulePINVOKE and returns its result. The public constructors either allocate a new native
 * object or copy an existing one, and the wrapper owns the result. Dispose, called directly or
 * from the finalizer, releases the native object and then hands off to the base class, which was
 * built on the upcast pointer.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;

public class ColorSpaceYBR : ColorSpaceYBRType {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base is built on the upcast pointer while this class keeps the raw one, so each level
  /// passes native code the pointer type it expects.
  /// </summary>
  internal ColorSpaceYBR(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceYBRUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceYBR obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceYBR() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceYBR(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceYBR() : this(CxFModulePINVOKE.new_ColorSpaceYBR__SWIG_0(), true) {
  }

  public ColorSpaceYBR(ColorSpaceYBR ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceYBR__SWIG_1(ColorSpaceYBR.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceYBR_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceYBR_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceYBR_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}

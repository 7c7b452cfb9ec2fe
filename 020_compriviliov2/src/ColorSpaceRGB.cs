/*
 * Wraps a native RGB color-space object and offers saving it to a file and loading it from a file
 * or a memory buffer. The base class is built on an upcast pointer, while swigCPtr keeps the
 * original for the calls made here. Each call returns the native result cast to elmx_error, with
 * no pending-exception check.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v2 {

public class ColorSpaceRGB : ColorSpaceRGBType {
  private HandleRef swigCPtr;

  internal ColorSpaceRGB(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceRGBUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceRGB obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceRGB() {
    Dispose();
  }

  /// <summary>
  /// Because swigCMemOwn is cleared before base.Dispose runs, the RGB type wrapper's Dispose skips
  /// its own delete. The lock keeps two Dispose calls from interleaving.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceRGB(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceRGB() : this(CxFModulePINVOKE.new_ColorSpaceRGB__SWIG_0(), true) {
  }

  public ColorSpaceRGB(ColorSpaceRGB ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceRGB__SWIG_1(ColorSpaceRGB.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceRGB_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceRGB_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceRGB_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}

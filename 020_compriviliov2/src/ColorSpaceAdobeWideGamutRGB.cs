/*
 * Wraps a native ColorSpaceAdobeWideGamutRGB object through CxFModulePINVOKE, adding lifetime
 * handling and file or memory marshal and unmarshal calls on top of the
 * ColorSpaceAdobeWideGamutRGBType wrapper. The constructor hands the base an upcast pointer but
 * keeps the raw pointer here, so each level of the hierarchy holds its own handle. Dispose deletes
 * the native object only while swigCMemOwn is set, then zeroes the handle and chains to the base.
 */
namespace com.privilio.v2 {
	using System;
	using System.Runtime.InteropServices;

public class ColorSpaceAdobeWideGamutRGB : ColorSpaceAdobeWideGamutRGBType {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the upcast call, while this level stores cPtr
  /// unchanged.
  /// </summary>
  internal ColorSpaceAdobeWideGamutRGB(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGBUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceAdobeWideGamutRGB obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceAdobeWideGamutRGB() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Clearing the flag before the delete call means a repeated Dispose finds swigCMemOwn false
      // and skips the delete.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceAdobeWideGamutRGB(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceAdobeWideGamutRGB() : this(CxFModulePINVOKE.new_ColorSpaceAdobeWideGamutRGB__SWIG_0(), true) {
  }

  public  ColorSpaceAdobeWideGamutRGB(ColorSpaceAdobeWideGamutRGB ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceAdobeWideGamutRGB__SWIG_1(ColorSpaceAdobeWideGamutRGB.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGB_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public new elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGB_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Reads from a string held in memory rather than from a file, with a_memory_size passed to the
  /// native side alongside it.
  /// </summary>
  public new elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceAdobeWideGamutRGB_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}

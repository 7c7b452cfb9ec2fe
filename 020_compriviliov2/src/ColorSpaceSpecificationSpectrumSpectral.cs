/*
 * Wraps a native spectral spectrum specification that adds file and memory marshalling and nil
 * handling on top of ColorSpaceSpecificationSpectrumSpectralType. Each wrapper level stores its
 * own pointer, and the base receives the upcast pointer. Dispose clears the ownership flag and
 * then calls the base Dispose, which checks that same inherited flag, finds it false, and skips
 * its own delete, so only this class's delete runs.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceSpecificationSpectrumSpectral : ColorSpaceSpecificationSpectrumSpectralType {
  private HandleRef swigCPtr;

  internal ColorSpaceSpecificationSpectrumSpectral(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceSpecificationSpectrumSpectralUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceSpecificationSpectrumSpectral obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceSpecificationSpectrumSpectral() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Clearing swigCMemOwn here also stops the base Dispose called below from deleting through
      // its own handle.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceSpecificationSpectrumSpectral(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceSpecificationSpectrumSpectral() : this(CxFModulePINVOKE.new_ColorSpaceSpecificationSpectrumSpectral__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies ar_rhs into a new native object that this wrapper owns, and throws any pending native
  /// exception after the wrapper is built.
  /// </summary>
  public ColorSpaceSpecificationSpectrumSpectral(ColorSpaceSpecificationSpectrumSpectral ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceSpecificationSpectrumSpectral__SWIG_1(ColorSpaceSpecificationSpectrumSpectral.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(ColorSpaceSpecificationSpectrumSpectral ar_rhs) {
    CxFModulePINVOKE.ColorSpaceSpecificationSpectrumSpectral_swap(swigCPtr, ColorSpaceSpecificationSpectrumSpectral.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void setnil_ColorSpaceSpecificationSpectrumSpectral() {
    CxFModulePINVOKE.ColorSpaceSpecificationSpectrumSpectral_setnil_ColorSpaceSpecificationSpectrumSpectral(swigCPtr);
  }

  public bool isnil_ColorSpaceSpecificationSpectrumSpectral() {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumSpectral_isnil_ColorSpaceSpecificationSpectrumSpectral(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumSpectral_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Errors are returned only as an elmx_error; unlike swap and the copy constructor, no pending
  /// exception is checked here.
  /// </summary>
  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationSpectrumSpectral_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationSpectrumSpectral_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Reads from memory rather than from a file, and a_memory_size is passed through unchanged
  /// alongside ap_memory.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationSpectrumSpectral_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorSpaceSpecificationSpectrumSpectral_reset(swigCPtr);
  }

}

}

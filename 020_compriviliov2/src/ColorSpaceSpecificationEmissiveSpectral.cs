/*
 * Wraps a native emissive spectral colour-space specification and adds whole-object operations to
 * its base type: copy, swap, a nil flag, an occurrence check, writing to a file, and reading from
 * a file or a memory buffer. Reading and writing report through elmx_error codes, while the copy
 * constructor and swap rethrow any exception the native side left pending. Dispose deletes the
 * native object only when this wrapper owns it, then chains to the base Dispose.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;

public class ColorSpaceSpecificationEmissiveSpectral : ColorSpaceSpecificationEmissiveSpectralType {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer after ColorSpaceSpecificationEmissiveSpectralUpcast, and this level
  /// keeps the unconverted pointer for its own calls.
  /// </summary>
  internal ColorSpaceSpecificationEmissiveSpectral(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceSpecificationEmissiveSpectralUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceSpecificationEmissiveSpectral obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceSpecificationEmissiveSpectral() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Example: an owned instance disposed twice deletes on the first call, which clears the flag
      // and zeroes the handle. The second call, and any finalizer run, skip the delete.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceSpecificationEmissiveSpectral(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceSpecificationEmissiveSpectral() : this(CxFModulePINVOKE.new_ColorSpaceSpecificationEmissiveSpectral__SWIG_0(), true) {
  }

  public ColorSpaceSpecificationEmissiveSpectral(ColorSpaceSpecificationEmissiveSpectral ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceSpecificationEmissiveSpectral__SWIG_1(ColorSpaceSpecificationEmissiveSpectral.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(ColorSpaceSpecificationEmissiveSpectral ar_rhs) {
    CxFModulePINVOKE.ColorSpaceSpecificationEmissiveSpectral_swap(swigCPtr, ColorSpaceSpecificationEmissiveSpectral.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void setnil_ColorSpaceSpecificationEmissiveSpectral() {
    CxFModulePINVOKE.ColorSpaceSpecificationEmissiveSpectral_setnil_ColorSpaceSpecificationEmissiveSpectral(swigCPtr);
  }

  public bool isnil_ColorSpaceSpecificationEmissiveSpectral() {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveSpectral_isnil_ColorSpaceSpecificationEmissiveSpectral(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveSpectral_is_occurs_ok(swigCPtr);
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationEmissiveSpectral_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationEmissiveSpectral_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    // The memory form sends the buffer as a string with a separate uint size, whereas the file
    // form sends only a path.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationEmissiveSpectral_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorSpaceSpecificationEmissiveSpectral_reset(swigCPtr);
  }

}

}

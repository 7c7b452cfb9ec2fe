/*
 * Wraps a native spectrum colour space specification that can be written to a named file. It can
 * be read from a named file or from an in-memory string, and each call returns the native status
 * as elmx_error. The wrapper keeps its own native pointer and hands an upcast pointer to
 * ColorSpaceSpecificationSpectrumType, so both layers hold separate handles to the same native
 * object.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

public class ColorSpaceSpecificationSpectrum : ColorSpaceSpecificationSpectrumType {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer, while this class keeps the original, which is the pointer
  /// passed to this class's own native calls.
  /// </summary>
  internal ColorSpaceSpecificationSpectrum(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceSpecificationSpectrumUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }


  internal static HandleRef getCPtr(ColorSpaceSpecificationSpectrum obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceSpecificationSpectrum() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Ownership is cleared before the delete, so base.Dispose, called below, finds it false and
      // does not delete again through the upcast pointer.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceSpecificationSpectrum(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }


  //**************************** begin: construction ****************************
  public ColorSpaceSpecificationSpectrum() : this(CxFModulePINVOKE.new_ColorSpaceSpecificationSpectrum__SWIG_0(), true) {
  }
  public ColorSpaceSpecificationSpectrum(ColorSpaceSpecificationSpectrum ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceSpecificationSpectrum__SWIG_1(ColorSpaceSpecificationSpectrum.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }
	//*****************************  end: construction ****************************


  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationSpectrum_marshal__SWIG_0(swigCPtr, ac_file_name);

    return ret;
  }


  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationSpectrum_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// The string and its size are passed together to the native reader, which reads from memory
  /// instead of opening a file.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationSpectrum_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}

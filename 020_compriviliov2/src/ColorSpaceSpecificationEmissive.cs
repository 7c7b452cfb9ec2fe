/*
 * Wraps a native emissive color space specification so managed code can create it, copy it,
 * dispose it, write it to a file, and read it from a file or an in-memory string. The wrapper
 * keeps the native pointer for this type, while its base keeps the upcast pointer. Both rely on
 * the inherited ownership flag, so this Dispose runs before the base's.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceSpecificationEmissive : ColorSpaceSpecificationEmissiveType {
  private HandleRef swigCPtr;

  internal ColorSpaceSpecificationEmissive(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceSpecificationEmissiveUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceSpecificationEmissive obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceSpecificationEmissive() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Ownership is cleared before the native delete, so the base Dispose called below, or any
      // later call, finds the flag false and does not delete the same object again.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceSpecificationEmissive(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceSpecificationEmissive() : this(CxFModulePINVOKE.new_ColorSpaceSpecificationEmissive__SWIG_0(), true) {
  }

  /// <summary>
  /// A native error raised while copying is stored as pending and rethrown here once the
  /// constructor chain has run.
  /// </summary>
  public ColorSpaceSpecificationEmissive(ColorSpaceSpecificationEmissive ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceSpecificationEmissive__SWIG_1(ColorSpaceSpecificationEmissive.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationEmissive_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationEmissive_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Reads from the given string and size rather than from a file, and, like marshal, reports
  /// failure only through the returned error code.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationEmissive_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}

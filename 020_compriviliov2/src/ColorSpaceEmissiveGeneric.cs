/*
 * Wraps a native emissive generic color-space object so managed code can create, copy, write and
 * read it, with each call passing the held native pointer to CxFModulePINVOKE. The wrapper keeps
 * its own pointer while the base class receives the upcast form. The inherited ownership flag
 * decides whether Dispose deletes the native object.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceEmissiveGeneric : ColorSpaceEmissiveGenericType {
  private HandleRef swigCPtr;
  /// <summary>
  /// The base receives the pointer converted by the upcast call, while this class keeps the
  /// unconverted one for its own native calls.
  /// </summary>
  internal ColorSpaceEmissiveGeneric(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceEmissiveGenericUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceEmissiveGeneric obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceEmissiveGeneric() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Ownership is cleared before the delete, so a repeated Dispose, or a base Dispose that
      // tests the same inherited flag, does not delete again.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceEmissiveGeneric(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceEmissiveGeneric() : this(CxFModulePINVOKE.new_ColorSpaceEmissiveGeneric__SWIG_0(), true) {
  }

  public ColorSpaceEmissiveGeneric(ColorSpaceEmissiveGeneric ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceEmissiveGeneric__SWIG_1(ColorSpaceEmissiveGeneric.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public elmx_error marshal(string ac_file_name) {
    // marshal and both unmarshal overloads report failure only through the returned elmx_error; no
    // pending-exception check follows them.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceEmissiveGeneric_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceEmissiveGeneric_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceEmissiveGeneric_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}

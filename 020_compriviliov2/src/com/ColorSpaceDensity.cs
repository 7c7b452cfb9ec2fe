/*
 * Wraps a native ColorSpaceDensity object for .NET and adds file and memory marshalling to what
 * ColorSpaceDensityType provides. Each wrapper keeps its own handle to the native pointer, and the
 * base keeps the upcast pointer. The ownership flag decides whether Dispose deletes the native
 * object.
 */
namespace com {
namespace privilio {
namespace v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceDensity : ColorSpaceDensityType {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer and the ownership flag, while this class keeps the
  /// original pointer for its own native calls.
  /// </summary>
  internal ColorSpaceDensity(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceDensityUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceDensity obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceDensity() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Ownership is cleared before the delete, so base.Dispose below already sees swigCMemOwn as
      // false.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceDensity(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceDensity() : this(CxFModulePINVOKE.new_ColorSpaceDensity__SWIG_0(), true) {
  }

  public ColorSpaceDensity(ColorSpaceDensity ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceDensity__SWIG_1(ColorSpaceDensity.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceDensity_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceDensity_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Reads from a string buffer with an explicit size instead of a file, and returns the native
  /// result code as elmx_error.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceDensity_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}
}
}

/*
 * Wraps a native xyY emissive colour-space object and adds file and in-memory serialization to the
 * accessors it inherits. Each call passes this wrapper's handle to CxFModulePINVOKE and returns
 * the native status cast to elmx_error.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceEmissiveCIExyY : ColorSpaceEmissiveCIExyYType {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the upcast pointer while this class keeps the original one, so each level
  /// calls native code with a pointer of its own type.
  /// </summary>
  internal ColorSpaceEmissiveCIExyY(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceEmissiveCIExyYUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceEmissiveCIExyY obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceEmissiveCIExyY() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // swigCMemOwn is one flag shared down the hierarchy, so clearing it here makes base.Dispose
      // skip its own delete and the object is freed only once.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceEmissiveCIExyY(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceEmissiveCIExyY() : this(CxFModulePINVOKE.new_ColorSpaceEmissiveCIExyY__SWIG_0(), true) {
  }

  public ColorSpaceEmissiveCIExyY(ColorSpaceEmissiveCIExyY ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceEmissiveCIExyY__SWIG_1(ColorSpaceEmissiveCIExyY.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceEmissiveCIExyY_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceEmissiveCIExyY_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// This overload reads from a string already in memory, passing its length with it, instead of
  /// opening a file.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceEmissiveCIExyY_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}

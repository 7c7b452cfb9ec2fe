/*
 * Wraps a native NCS color-space object so it can be saved to a file, or loaded from a file or a
 * memory buffer, through P/Invoke calls. The base class is built on an upcast pointer, while this
 * class keeps its own native pointer in swigCPtr. Each method forwards that pointer and casts the
 * native result to elmx_error.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v2 {

public class ColorSpaceNCS : ColorSpaceNCSType {
  private HandleRef swigCPtr;

  internal ColorSpaceNCS(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceNCSUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceNCS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceNCS() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Clearing swigCMemOwn before the delete means base.Dispose, which tests the same inherited
      // flag, skips its own delete, so the native object is deleted once.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceNCS(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceNCS() : this(CxFModulePINVOKE.new_ColorSpaceNCS__SWIG_0(), true) {
  }

  public ColorSpaceNCS(ColorSpaceNCS ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceNCS__SWIG_1(ColorSpaceNCS.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceNCS_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceNCS_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceNCS_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}

/*
 * Holds a native generic color-space object behind a managed wrapper whose methods pass its
 * pointer to CxFModulePINVOKE. Both public constructors build a native object the wrapper owns:
 * one fresh, the other a native copy of another wrapper's object.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceGeneric : ColorSpaceGenericType {
  private HandleRef swigCPtr;
  internal ColorSpaceGeneric(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceGenericUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceGeneric obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceGeneric() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Deletion needs both a live pointer and ownership; clearing the flag first keeps a repeated
      // Dispose, or a base Dispose reading the same flag, from deleting twice.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceGeneric(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceGeneric() : this(CxFModulePINVOKE.new_ColorSpaceGeneric__SWIG_0(), true) {
  }

  public ColorSpaceGeneric(ColorSpaceGeneric ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceGeneric__SWIG_1(ColorSpaceGeneric.getCPtr(ar_rhs)), true) {
    // A null ar_rhs reaches native code as a zero handle through getCPtr; any error the native
    // side flags is thrown here, after the wrapper has already been built with ownership true.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceGeneric_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceGeneric_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceGeneric_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}

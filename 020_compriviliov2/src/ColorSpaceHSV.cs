/*
 * Wraps a native ColorSpaceHSV object, layering ownership-aware disposal and marshal or unmarshal
 * calls over ColorSpaceHSVType. This level keeps the raw pointer while the base gets the upcast
 * one, and Dispose releases this level before calling base.Dispose.
 */
namespace com.privilio.v2 {
	using System;
	using System.Runtime.InteropServices;

public class ColorSpaceHSV : ColorSpaceHSVType {
  private HandleRef swigCPtr;

  internal ColorSpaceHSV(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceHSVUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceHSV obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceHSV() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Clearing swigCMemOwn before the delete keeps a repeated Dispose from deleting again, and
      // the handle is zeroed even for non-owning wrappers.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceHSV(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceHSV() : this(CxFModulePINVOKE.new_ColorSpaceHSV__SWIG_0(), true) {
  }

  /// <summary>
  /// A null ar_rhs goes through getCPtr as a zero handle, and any exception the native copy leaves
  /// pending is thrown after construction.
  /// </summary>
  public  ColorSpaceHSV(ColorSpaceHSV ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceHSV__SWIG_1(ColorSpaceHSV.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The 'new' modifier hides the base method, so a call through a base-typed reference reaches the
  /// base version instead.
  /// </summary>
  public new elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceHSV_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public new elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceHSV_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public new elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceHSV_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}

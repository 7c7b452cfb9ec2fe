/*
 * Wraps a native emissive tristimulus specification and adds nil marking, an occurrence check,
 * reset, and file or memory marshalling to the fields inherited from
 * ColorSpaceSpecificationEmissiveTristimulusType. As in its base, the wrapper keeps its own handle
 * while the base holds the upcast pointer. The ownership flag chosen at construction decides
 * whether Dispose deletes the native object.
 */
namespace com {
namespace privilio {
namespace v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceSpecificationEmissiveTristimulus : ColorSpaceSpecificationEmissiveTristimulusType {
  private HandleRef swigCPtr;

  /// <summary>
  /// The public constructors pass true here and so own the native object; the base receives the
  /// upcast pointer.
  /// </summary>
  internal ColorSpaceSpecificationEmissiveTristimulus(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulusUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceSpecificationEmissiveTristimulus obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceSpecificationEmissiveTristimulus() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // swigCMemOwn is cleared before the native delete and the handle is zeroed after it, so
      // repeated Dispose calls, including the finalizer's, delete at most once in this class.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceSpecificationEmissiveTristimulus(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceSpecificationEmissiveTristimulus() : this(CxFModulePINVOKE.new_ColorSpaceSpecificationEmissiveTristimulus__SWIG_0(), true) {
  }

  public ColorSpaceSpecificationEmissiveTristimulus(ColorSpaceSpecificationEmissiveTristimulus ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceSpecificationEmissiveTristimulus__SWIG_1(ColorSpaceSpecificationEmissiveTristimulus.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(ColorSpaceSpecificationEmissiveTristimulus ar_rhs) {
    // A null ar_rhs sends a zero handle, and any exception the native swap leaves pending is
    // rethrown here.
    CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulus_swap(swigCPtr, ColorSpaceSpecificationEmissiveTristimulus.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both nil calls pass only this wrapper's handle; the nil state is kept on the native side, not
  /// in managed fields.
  /// </summary>
  public void setnil_ColorSpaceSpecificationEmissiveTristimulus() {
    CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulus_setnil_ColorSpaceSpecificationEmissiveTristimulus(swigCPtr);
  }

  public bool isnil_ColorSpaceSpecificationEmissiveTristimulus() {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulus_isnil_ColorSpaceSpecificationEmissiveTristimulus(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulus_is_occurs_ok(swigCPtr);
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulus_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulus_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// This overload reads from a string buffer of a_memory_size instead of a file. Failures come
  /// back as an elmx_error value, not as an exception.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulus_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorSpaceSpecificationEmissiveTristimulus_reset(swigCPtr);
  }

}

}
}
}

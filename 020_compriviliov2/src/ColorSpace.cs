/*
 * Wraps a native color-space object as a disposable class layered on ColorSpaceType. It keeps its
 * own handle while the base receives an upcast pointer, and it frees the native object only when
 * this wrapper owns it.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpace : ColorSpaceType {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted to its own type, while swigCPtr keeps the original for
  /// calls made through this class.
  /// </summary>
  internal ColorSpace(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpace obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpace() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpace(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpace() : this(CxFModulePINVOKE.new_ColorSpace__SWIG_0(), true) {
  }

  public ColorSpace(ColorSpace ar_rhs) : this(CxFModulePINVOKE.new_ColorSpace__SWIG_1(ColorSpace.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}

/*
 * Wraps a native colorant element type by pointer, and every method forwards this wrapper's handle
 * to a matching CxFModulePINVOKE function. The Colorant part is reached through
 * ColorantElementType_Colorant wrappers that do not own their memory. This object deletes its own
 * native object on Dispose or finalization when it owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v2 {

public class ColorantElementType : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ColorantElementType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorantElementType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorantElementType() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking on this keeps an explicit Dispose and the finalizer from deleting the same pointer
    // twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorantElementType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // Suppressing finalization after the first Dispose stops the finalizer from running it
      // again.
      GC.SuppressFinalize(this);
    }
  }

  public ColorantElementType() : this(CxFModulePINVOKE.new_ColorantElementType__SWIG_0(), true) {
  }

  public ColorantElementType(ColorantElementType ar_rhs) : this(CxFModulePINVOKE.new_ColorantElementType__SWIG_1(ColorantElementType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Exchanges native contents with ar_rhs, while both wrappers keep their own handles and
  /// ownership flags.
  /// </summary>
  public void swap(ColorantElementType ar_rhs) {
    CxFModulePINVOKE.ColorantElementType_swap(swigCPtr, ColorantElementType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorantElementType_Colorant get_Colorant() {
    ColorantElementType_Colorant ret = new ColorantElementType_Colorant(CxFModulePINVOKE.ColorantElementType_get_Colorant__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ColorantElementType_Colorant assign_Colorant(ColorantElementType_Colorant ar_rhs) {
    // The returned wrapper does not own its pointer. A native error raised by the assignment is
    // rethrown only after the call returns.
    ColorantElementType_Colorant ret = new ColorantElementType_Colorant(CxFModulePINVOKE.ColorantElementType_assign_Colorant(swigCPtr, ColorantElementType_Colorant.getCPtr(ar_rhs)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double get_Contribution() {
    double ret = CxFModulePINVOKE.ColorantElementType_get_Contribution(swigCPtr);
    return ret;
  }

  public elmx_error set_Contribution(double ar_value) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorantElementType_set_Contribution(swigCPtr, ar_value);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorantElementType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorantElementType_reset(swigCPtr);
  }

}

}

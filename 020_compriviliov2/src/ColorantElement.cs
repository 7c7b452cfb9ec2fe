/*
 * Wraps a native colorant element held by pointer and forwards each call, with that pointer, to
 * CxFModulePINVOKE. The copy constructor, swap and assign_Colorant check for a pending native
 * exception and rethrow it. Disposal or finalization deletes the native object once, and only when
 * this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v2 {

public class ColorantElement : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// The public constructors pass true here. Accessor results such as get_Colorant pass false, so
  /// those wrappers never free the memory they point to.
  /// </summary>
  internal ColorantElement(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorantElement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorantElement() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorantElement(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public ColorantElement() : this(CxFModulePINVOKE.new_ColorantElement__SWIG_0(), true) {
  }

  /// <summary>
  /// The copy is made natively from the handle of ar_rhs, and a null ar_rhs sends a zero handle.
  /// Any error the native code reports surfaces as an exception after construction.
  /// </summary>
  public ColorantElement(ColorantElement ar_rhs) : this(CxFModulePINVOKE.new_ColorantElement__SWIG_1(ColorantElement.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(ColorantElement ar_rhs) {
    CxFModulePINVOKE.ColorantElement_swap(swigCPtr, ColorantElement.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Colorant get_Colorant() {
    Colorant ret = new Colorant(CxFModulePINVOKE.ColorantElement_get_Colorant__SWIG_0(swigCPtr), false);
    return ret;
  }

  public Colorant assign_Colorant(Colorant ar_rhs) {
    Colorant ret = new Colorant(CxFModulePINVOKE.ColorantElement_assign_Colorant(swigCPtr, Colorant.getCPtr(ar_rhs)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double get_Contribution() {
    double ret = CxFModulePINVOKE.ColorantElement_get_Contribution(swigCPtr);
    return ret;
  }

  public elmx_error set_Contribution(double ar_value) {
    // Failure is reported through the returned elmx_error value, not as an exception, so callers
    // must check it.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorantElement_set_Contribution(swigCPtr, ar_value);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorantElement_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ColorantElement_reset(swigCPtr);
  }

}

}

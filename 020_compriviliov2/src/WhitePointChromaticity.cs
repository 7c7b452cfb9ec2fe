/*
 * Wraps a native white point that holds two chromaticity coordinates, which are read and written
 * as doubles. It does not derive from ColorSpaceType, so it keeps its own ownership flag, and its
 * Dispose deletes directly with no base call. Copy construction and swap forward to native code
 * and then rethrow any exception native code recorded.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class WhitePointChromaticity : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false, the native white point belongs elsewhere and Dispose only forgets the
  /// handle.
  /// </summary>
  internal WhitePointChromaticity(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(WhitePointChromaticity obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~WhitePointChromaticity() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Ownership is cleared first, so repeated Dispose calls, including the one from the
      // finalizer, delete at most once.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_WhitePointChromaticity(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public WhitePointChromaticity() : this(CxFModulePINVOKE.new_WhitePointChromaticity__SWIG_0(), true) {
  }

  public WhitePointChromaticity(WhitePointChromaticity ar_rhs) : this(CxFModulePINVOKE.new_WhitePointChromaticity__SWIG_1(WhitePointChromaticity.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(WhitePointChromaticity ar_rhs) {
    CxFModulePINVOKE.WhitePointChromaticity_swap(swigCPtr, WhitePointChromaticity.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public double get_CoordinateX() {
    double ret = CxFModulePINVOKE.WhitePointChromaticity_get_CoordinateX(swigCPtr);
    return ret;
  }

  public elmx_error set_CoordinateX(double a) {
    // The coordinate setters return the native error code without checking for a pending
    // exception.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.WhitePointChromaticity_set_CoordinateX(swigCPtr, a);
    return ret;
  }

  public double get_CoordinateY() {
    double ret = CxFModulePINVOKE.WhitePointChromaticity_get_CoordinateY(swigCPtr);
    return ret;
  }

  public elmx_error set_CoordinateY(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.WhitePointChromaticity_set_CoordinateY(swigCPtr, a);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.WhitePointChromaticity_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.WhitePointChromaticity_reset(swigCPtr);
  }

}

}

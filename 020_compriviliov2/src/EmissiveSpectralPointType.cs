/*
 * Wraps one native emissive spectral point that holds a wavelength and a value, each read and
 * written through native accessors. As a root wrapper it has a single handle, and the ownership
 * flag decides whether Dispose, called directly or by the finalizer, runs the native delete
 * routine. Copy construction and swap pass the other wrapper's handle, with null mapped to a zero
 * pointer, and rethrow any exception the native side left pending.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;


public class EmissiveSpectralPointType : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EmissiveSpectralPointType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }


  internal static HandleRef getCPtr(EmissiveSpectralPointType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EmissiveSpectralPointType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Both conditions are needed: a zero handle means the wrapper was already disposed, and a
      // non-owning wrapper must leave deletion alone.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_EmissiveSpectralPointType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }


  //**************************** begin: construction ****************************
  public EmissiveSpectralPointType() : this(CxFModulePINVOKE.new_EmissiveSpectralPointType__SWIG_0(), true) {
  }
  public EmissiveSpectralPointType(EmissiveSpectralPointType ar_rhs) : this(CxFModulePINVOKE.new_EmissiveSpectralPointType__SWIG_1(EmissiveSpectralPointType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }
	//*****************************  end: construction ****************************


  public void swap(EmissiveSpectralPointType ar_rhs) {
    CxFModulePINVOKE.EmissiveSpectralPointType_swap(swigCPtr, EmissiveSpectralPointType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public double get_Wavelength() {
    double ret = CxFModulePINVOKE.EmissiveSpectralPointType_get_Wavelength(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The native status comes back as an integer and is cast to elmx_error for the caller.
  /// </summary>
  public elmx_error set_Wavelength(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.EmissiveSpectralPointType_set_Wavelength(swigCPtr, a);
    return ret;
  }

  /// <summary>
  /// Reads the point's value itself, through an accessor that carries the type's own name.
  /// </summary>
  public double get_EmissiveSpectralPointType() {
    double ret = CxFModulePINVOKE.EmissiveSpectralPointType_get_EmissiveSpectralPointType(swigCPtr);
    return ret;
  }

  public elmx_error set_EmissiveSpectralPointType(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.EmissiveSpectralPointType_set_EmissiveSpectralPointType(swigCPtr, a);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.EmissiveSpectralPointType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.EmissiveSpectralPointType_reset(swigCPtr);
  }

}

}

namespace com.privilio.v3
{
using System;
using System.Runtime.InteropServices;

//! \brief This class encapsulates the Delta E CMC format.
public class DEcmcType : System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// When cMemoryOwn is false, Dispose only drops the handle and leaves the native object alive.
  /// </summary>
  internal DEcmcType(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DEcmcType obj) {
    // A null wrapper maps to a zero handle rather than throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DEcmcType() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking lets the finalizer and an explicit call both run this without freeing the native
    // object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete, so a repeated call cannot delete again.
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_DEcmcType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  //! Default constructor.
  public DEcmcType() : this(CxFModulePINVOKE.new_DEcmcType__SWIG_0(), true) {
  }

  //! Copy constructor.
  public DEcmcType(DEcmcType ar_rhs) : this(CxFModulePINVOKE.new_DEcmcType__SWIG_1(DEcmcType.getCPtr(ar_rhs)), true) {
	// Errors raised on the native side are queued and rethrown here as managed exceptions.
	if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  //! \brief Special copy constructor to conform to Clone() pattern.
  //! \return A (deep) copy of this instance.
  public virtual DEcmcType clone() {
    IntPtr cPtr = CxFModulePINVOKE.DEcmcType_clone(swigCPtr);
    // The wrapper owns the returned native copy, so disposing or finalizing it frees
    // that copy.
    DEcmcType ret = (cPtr == IntPtr.Zero) ? null : new DEcmcType(cPtr, true);
    return ret;
  }

  //! Accessibility for assignment operator emulation.
  public void swap(DEcmcType ar_rhs) {
    CxFModulePINVOKE.DEcmcType_swap(swigCPtr, DEcmcType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  //! Accessor function for type attribute LRatio.
  public double get_LRatio() {
    double ret = CxFModulePINVOKE.DEcmcType_get_LRatio(swigCPtr);
    return ret;
  }

  //! Mutator function for type attribute LRatio.
  public elmx_error set_LRatio(double a) {
    // The native status code is cast to elmx_error and returned to the caller rather than thrown.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DEcmcType_set_LRatio(swigCPtr, a);
    return ret;
  }

  //! Accessor function for type attribute DEcmcType.
  public double get_DEcmcType() {
    double ret = CxFModulePINVOKE.DEcmcType_get_DEcmcType(swigCPtr);
    return ret;
  }

  //! Mutator function for type attribute DEcmcType.
  public elmx_error set_DEcmcType(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DEcmcType_set_DEcmcType(swigCPtr, a);
    return ret;
  }

  //! Compound check for successful assignment to all attributes.
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.DEcmcType_is_occurs_ok(swigCPtr);
    return ret;
  }

  //! Resets all attributes to their initial values.
  public void reset() {
    CxFModulePINVOKE.DEcmcType_reset(swigCPtr);
  }

}

}

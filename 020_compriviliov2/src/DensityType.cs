/*
 * Holds a native density record and exposes its status, its filter and a numeric value through
 * forwarding calls. Status and filter each have two views of the same field: a string getter and
 * setter, and an enum getter and setter. The wrapper owns the native object when one of the public
 * constructors creates it. Dispose, called directly or from the finalizer, deletes that object
 * once and zeroes the handle.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;

public class DensityType : IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the wrapper stays reachable for the
  /// whole of each native call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; wrappers built with false only borrow it.
  /// </summary>
  protected bool swigCMemOwn;

  internal DensityType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DensityType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DensityType() {
    Dispose();
  }

  /// <summary>
  /// Calling this more than once is harmless: the first call deletes the object and zeroes the
  /// handle, so later calls skip the delete. SuppressFinalize stops the finalizer from repeating
  /// the work.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_DensityType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public DensityType() : this(CxFModulePINVOKE.new_DensityType__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies ar_rhs on the native side. A null ar_rhs is passed as a zero handle, and any exception
  /// raised on the native side is rethrown here.
  /// </summary>
  public DensityType(DensityType ar_rhs) : this(CxFModulePINVOKE.new_DensityType__SWIG_1(DensityType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(DensityType ar_rhs) {
    CxFModulePINVOKE.DensityType_swap(swigCPtr, DensityType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_DensityStatus() {
    // The native side returns a BSTR, which is copied into a managed string and then freed, so the
    // caller gets an independent string.
    IntPtr ptr = CxFModulePINVOKE.DensityType_get_DensityStatus(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_DensityStatus(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DensityType_set_DensityStatus(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Eenum_DensityStatus getenum_DensityStatus() {
    Eenum_DensityStatus ret = (Eenum_DensityStatus)CxFModulePINVOKE.DensityType_getenum_DensityStatus(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Sends the enum as its int value and returns the native success flag.
  /// </summary>
  public bool setenum_DensityStatus(Eenum_DensityStatus a_set) {
    bool ret = CxFModulePINVOKE.DensityType_setenum_DensityStatus(swigCPtr, (int)a_set);
    return ret;
  }

  public string get_DensityFilter() {
    IntPtr ptr = CxFModulePINVOKE.DensityType_get_DensityFilter(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_DensityFilter(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DensityType_set_DensityFilter(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Eenum_DensityFilter getenum_DensityFilter() {
    Eenum_DensityFilter ret = (Eenum_DensityFilter)CxFModulePINVOKE.DensityType_getenum_DensityFilter(swigCPtr);
    return ret;
  }

  public bool setenum_DensityFilter(Eenum_DensityFilter a_set) {
    bool ret = CxFModulePINVOKE.DensityType_setenum_DensityFilter(swigCPtr, (int)a_set);
    return ret;
  }

  public double get_DensityType() {
    double ret = CxFModulePINVOKE.DensityType_get_DensityType(swigCPtr);
    return ret;
  }

  public elmx_error set_DensityType(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.DensityType_set_DensityType(swigCPtr, a);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.DensityType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.DensityType_reset(swigCPtr);
  }

  /// <summary>
  /// These numbers are cast to int when they cross to native code, so they must stay as listed; 0
  /// is the unknown member.
  /// </summary>
  public enum Eenum_DensityFilter {
    EDensityFilter_unknown = 0,
    EDensityFilter__Filter_Visual = 1,
    EDensityFilter__Filter_Cyan = 2,
    EDensityFilter__Filter_Magenta = 3,
    EDensityFilter__Filter_Yellow = 4,
    EDensityFilter__Filter_Black = 5,
    EDensityFilter__Filter_Red = 6,
    EDensityFilter__Filter_Green = 7,
    EDensityFilter__Filter_Blue = 8,
    EDensityFilter__Filter_A = 9,
    EDensityFilter__Filter_B = 10
  }

  public enum Eenum_DensityStatus {
    EDensityStatus_unknown = 0,
    EDensityStatus__Status_A = 1,
    EDensityStatus__Status_E = 2,
    EDensityStatus__Status_T = 3,
    EDensityStatus__Status_I = 4,
    EDensityStatus__Status_SpectralX = 5,
    EDensityStatus__Status_Spectral = 6,
    EDensityStatus__Status_HiFi = 7,
    EDensityStatus__Status_Hex = 8,
    EDensityStatus__Status_Txp = 9,
    EDensityStatus__Status_Ex = 10,
    EDensityStatus__Status_DIN = 11,
    EDensityStatus__Status_DIN_NB = 12
  }

}

}

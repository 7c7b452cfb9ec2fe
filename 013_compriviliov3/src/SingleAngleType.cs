namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wrapper of the CxF3 SingleAngle geometry; the members the callers use.
/// </summary>
public class SingleAngleType : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SingleAngleType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SingleAngleType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SingleAngleType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_SingleAngleType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public SingleAngleType() : this(CxFModulePINVOKE.new_SingleAngleType__SWIG_0(), true) {
  }

  public double get_IlluminationAngle() {
    double ret = CxFModulePINVOKE.SingleAngleType_get_IlluminationAngle(swigCPtr);
    return ret;
  }

  public elmx_error set_IlluminationAngle(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SingleAngleType_set_IlluminationAngle(swigCPtr, a);
    return ret;
  }

  public double get_MeasurementAngle() {
    double ret = CxFModulePINVOKE.SingleAngleType_get_MeasurementAngle(swigCPtr);
    return ret;
  }

  public elmx_error set_MeasurementAngle(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SingleAngleType_set_MeasurementAngle(swigCPtr, a);
    return ret;
  }

  public string get_SingleAngleConfiguration() {
    IntPtr ptr = CxFModulePINVOKE.SingleAngleType_get_SingleAngleConfiguration(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_SingleAngleConfiguration(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SingleAngleType_set_SingleAngleConfiguration(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Eenum_SingleAngleConfiguration getenum_SingleAngleConfiguration() {
    Eenum_SingleAngleConfiguration ret = (Eenum_SingleAngleConfiguration)CxFModulePINVOKE.SingleAngleType_getenum_SingleAngleConfiguration(swigCPtr);
    return ret;
  }

  public bool setenum_SingleAngleConfiguration(Eenum_SingleAngleConfiguration a_set) {
    bool ret = CxFModulePINVOKE.SingleAngleType_setenum_SingleAngleConfiguration(swigCPtr, (int)a_set);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.SingleAngleType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public enum Eenum_SingleAngleConfiguration {
    ESingleAngleConfiguration_unknown = 0,
    ESingleAngleConfiguration__Annular = 1,
    ESingleAngleConfiguration__Uniplanar = 2,
    ESingleAngleConfiguration__Standard = 3
  }

}

}

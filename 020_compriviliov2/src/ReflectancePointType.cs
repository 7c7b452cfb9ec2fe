namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// One point of a CxF2 reflectance spectrum; the members the callers use.
/// </summary>
public class ReflectancePointType : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ReflectancePointType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ReflectancePointType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ReflectancePointType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ReflectancePointType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ReflectancePointType() : this(CxFModulePINVOKE.new_ReflectancePointType__SWIG_0(), true) {
  }

  public double get_ReflectancePointType() {
    double ret = CxFModulePINVOKE.ReflectancePointType_get_ReflectancePointType(swigCPtr);
    return ret;
  }

  public elmx_error set_ReflectancePointType(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ReflectancePointType_set_ReflectancePointType(swigCPtr, a);
    return ret;
  }

  public double get_Wavelength() {
    double ret = CxFModulePINVOKE.ReflectancePointType_get_Wavelength(swigCPtr);
    return ret;
  }

  public elmx_error set_Wavelength(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ReflectancePointType_set_Wavelength(swigCPtr, a);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ReflectancePointType_is_occurs_ok(swigCPtr);
    return ret;
  }

}

}

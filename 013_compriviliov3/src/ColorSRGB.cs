namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wrapper of the CxF3 ColorSRGB colour value; the members the callers use.
/// </summary>
public class ColorSRGB : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ColorSRGB(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSRGB obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSRGB() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ColorSRGB(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ColorSRGB() : this(CxFModulePINVOKE.new_ColorSRGB__SWIG_0(), true) {
  }

  public double get_R() {
    double ret = CxFModulePINVOKE.ColorSRGB_get_R(swigCPtr);
    return ret;
  }

  public elmx_error set_R(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSRGB_set_R(swigCPtr, a);
    return ret;
  }

  public double get_G() {
    double ret = CxFModulePINVOKE.ColorSRGB_get_G(swigCPtr);
    return ret;
  }

  public elmx_error set_G(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSRGB_set_G(swigCPtr, a);
    return ret;
  }

  public double get_B() {
    double ret = CxFModulePINVOKE.ColorSRGB_get_B(swigCPtr);
    return ret;
  }

  public elmx_error set_B(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSRGB_set_B(swigCPtr, a);
    return ret;
  }

  public short get_MaxRange() {
    short ret = CxFModulePINVOKE.ColorSRGB_get_MaxRange(swigCPtr);
    return ret;
  }

  public elmx_error set_MaxRange(short a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSRGB_set_MaxRange(swigCPtr, a);
    return ret;
  }

  public bool isset_MaxRange() {
    bool ret = CxFModulePINVOKE.ColorSRGB_isset_MaxRange(swigCPtr);
    return ret;
  }

  public string get_Name() {
    IntPtr ptr = CxFModulePINVOKE.ColorSRGB_get_Name(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSRGB_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorSRGB_isset_Name(swigCPtr);
    return ret;
  }

  public string get_ColorSpecification() {
    IntPtr ptr = CxFModulePINVOKE.ColorSRGB_get_ColorSpecification(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_ColorSpecification(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSRGB_set_ColorSpecification(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSRGB_is_occurs_ok(swigCPtr);
    return ret;
  }

}

}

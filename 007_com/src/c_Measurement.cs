namespace com.privilio.CxF3SpotInkCharacterisationV3 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// One measurement of a SpotInkCharacterisation measurement set; the members the callers use.
/// </summary>
public class c_Measurement : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal c_Measurement(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_Measurement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~c_Measurement() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxF3SpotInkCharacterisationPINVOKE.delete_c_Measurement(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public c_Measurement() : this(CxF3SpotInkCharacterisationPINVOKE.new_c_Measurement__SWIG_0(), true) {
  }

  public double get_TintLevel() {
    double ret = CxF3SpotInkCharacterisationPINVOKE.c_Measurement_get_TintLevel(swigCPtr);
    return ret;
  }

  public elmx_error set_TintLevel(double a) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_Measurement_set_TintLevel(swigCPtr, a);
    return ret;
  }

  public string get_ObjectRef() {
    IntPtr ptr = CxF3SpotInkCharacterisationPINVOKE.c_Measurement_get_ObjectRef(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_ObjectRef(string a) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_Measurement_set_ObjectRef(swigCPtr, a);
    if (CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Pending) throw CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxF3SpotInkCharacterisationPINVOKE.c_Measurement_is_occurs_ok(swigCPtr);
    return ret;
  }

}

}

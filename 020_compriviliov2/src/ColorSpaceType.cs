namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Base of the CxF2 colour space elements; the members its subclasses and callers use.
/// </summary>
public class ColorSpaceType : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ColorSpaceType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ColorSpaceType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual ColorSpaceType clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceType_clone(swigCPtr);
    ColorSpaceType ret = (cPtr == IntPtr.Zero) ? null : new ColorSpaceType(cPtr, true);
    return ret;
  }

  public virtual string getid() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(cPtr);
  }

  public virtual bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.ColorSpaceType_has_id(swigCPtr, a_id);
    return ret;
  }

  public elmx_error append_ChangeHistory(c_datetime a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceType_append_ChangeHistory(swigCPtr, c_datetime.getCPtr(a));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

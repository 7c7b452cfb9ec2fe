namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Vector returned by a CxF convenience getter; no caller reads it, so only what CxF needs.
/// </summary>
public class ColorNotationVector : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ColorNotationVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorNotationVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorNotationVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ColorNotationVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}

}

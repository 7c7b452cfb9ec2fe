namespace com.privilio.CxF3ZenviraLiveV1 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// LMX support type; only what the other wrappers need.
/// </summary>
public class c_decimal : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal c_decimal(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_decimal obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~c_decimal() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFZenviraLiveV1PINVOKE.delete_c_decimal(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}

}

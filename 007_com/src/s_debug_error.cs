namespace com.privilio.CxF3SpotInkCharacterisationV3 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// LMX support type; only what the other wrappers need.
/// </summary>
public class s_debug_error : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal s_debug_error(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(s_debug_error obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~s_debug_error() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxF3SpotInkCharacterisationPINVOKE.delete_s_debug_error(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}

}

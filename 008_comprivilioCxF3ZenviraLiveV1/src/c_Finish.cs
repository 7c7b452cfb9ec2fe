namespace com.privilio.CxF3ZenviraLiveV1 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wrapper of the ZenviraLive Finish element; only what c_PLColor needs.
/// </summary>
public class c_Finish : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal c_Finish(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_Finish obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~c_Finish() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFZenviraLiveV1PINVOKE.delete_c_Finish(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public c_Finish() : this(CxFZenviraLiveV1PINVOKE.new_c_Finish__SWIG_0(), true) {
  }

}

}

namespace com.privilio.CxF3ZenviraLiveV1 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wrapper of the ZenviraLive WorkingStandard element; only what c_PLColor needs.
/// </summary>
public class c_WorkingStandard : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal c_WorkingStandard(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_WorkingStandard obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~c_WorkingStandard() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFZenviraLiveV1PINVOKE.delete_c_WorkingStandard(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public c_WorkingStandard() : this(CxFZenviraLiveV1PINVOKE.new_c_WorkingStandard__SWIG_0(), true) {
  }

}

}

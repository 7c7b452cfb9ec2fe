namespace com.privilio.CxF3ZenviraLiveV1 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wrapper of the ZenviraLive DependentStandard element; only what c_PLColor needs.
/// </summary>
public class c_DependentStandard : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal c_DependentStandard(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_DependentStandard obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~c_DependentStandard() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFZenviraLiveV1PINVOKE.delete_c_DependentStandard(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public c_DependentStandard() : this(CxFZenviraLiveV1PINVOKE.new_c_DependentStandard__SWIG_0(), true) {
  }

}

}

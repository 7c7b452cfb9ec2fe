namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Choice of the CxF2 substrate of a sample; only what the other wrappers need.
/// </summary>
public class sg_Substrate : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal sg_Substrate(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(sg_Substrate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~sg_Substrate() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_sg_Substrate(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public sg_Substrate() : this(CxFModulePINVOKE.new_sg_Substrate__SWIG_0(), true) {
  }

}

}

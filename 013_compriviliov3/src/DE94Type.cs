namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wrapper of the CxF3 dE94 colour-difference tolerance; only what the other wrappers need.
/// </summary>
public class DE94Type : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DE94Type(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DE94Type obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DE94Type() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_DE94Type(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public DE94Type() : this(CxFModulePINVOKE.new_DE94Type__SWIG_0(), true) {
  }

}

}

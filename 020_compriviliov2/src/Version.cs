namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The CxF2 preamble Version element; only what Preamble needs.
/// </summary>
public class Version : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Version(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Version obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Version() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_Version(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Version() : this(CxFModulePINVOKE.new_Version__SWIG_0(), true) {
  }

}

}

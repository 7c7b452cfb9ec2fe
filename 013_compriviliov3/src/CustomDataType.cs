namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wrapper of the CxF3 value of a custom colour space; only what the other wrappers need.
/// </summary>
public class CustomDataType : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CustomDataType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CustomDataType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CustomDataType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_CustomDataType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public CustomDataType() : this(CxFModulePINVOKE.new_CustomDataType__SWIG_0(), true) {
  }

}

}

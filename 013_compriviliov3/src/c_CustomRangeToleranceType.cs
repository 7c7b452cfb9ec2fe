namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wrapper of the CxF3 custom range tolerance; only what the other wrappers need.
/// </summary>
public class c_CustomRangeToleranceType : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal c_CustomRangeToleranceType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_CustomRangeToleranceType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~c_CustomRangeToleranceType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_c_CustomRangeToleranceType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public c_CustomRangeToleranceType() : this(CxFModulePINVOKE.new_c_CustomRangeToleranceType__SWIG_0(), true) {
  }

}

}

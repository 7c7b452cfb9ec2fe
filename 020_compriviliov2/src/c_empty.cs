/*
 * Wraps a native object that carries no data: it can only be created and disposed, and Dispose
 * deletes it only when this wrapper owns it.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;

public class c_empty : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal c_empty(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_empty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~c_empty() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_c_empty(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The public constructor always passes true, so the new wrapper owns its native object.
  /// </summary>
  public c_empty() : this(CxFModulePINVOKE.new_c_empty(), true) {
  }

}

}

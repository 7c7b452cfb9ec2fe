/*
 * Wraps a native c_empty object with the same owned-handle, lock-guarded Dispose and finalizer
 * scheme as the other wrappers. Its only data is a single char property.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class c_empty : IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal c_empty(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(c_empty obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~c_empty() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_c_empty(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a native instance owned by this wrapper.
  /// </summary>
  public c_empty() : this(CxFModulePINVOKE.new_c_empty(), true) {
  }

  /// <summary>
  /// Each get and set goes straight to the native object. After Dispose the handle is zero, so the
  /// property then passes a null pointer.
  /// </summary>
  public char dummy { set { CxFModulePINVOKE.c_empty_dummy_set(swigCPtr, value); } get { char ret = CxFModulePINVOKE.c_empty_dummy_get(swigCPtr); return ret; } } 

}

}

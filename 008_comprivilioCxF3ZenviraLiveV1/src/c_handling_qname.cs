/*
 * Holds a native object created by the parameterless constructor and offers nothing beyond
 * lifetime management. Dispose deletes the object only while the wrapper owns it, zeroes the
 * handle, and suppresses the finalizer, which otherwise calls Dispose.
 */
namespace com.privilio.CxF3ZenviraLiveV1 {

using System;
using System.Runtime.InteropServices;

public class c_handling_qname : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal c_handling_qname(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_handling_qname obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~c_handling_qname() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFZenviraLiveV1PINVOKE.delete_c_handling_qname(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public c_handling_qname() : this(CxFZenviraLiveV1PINVOKE.new_c_handling_qname(), true) {
  }

}

}

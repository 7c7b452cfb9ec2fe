/*
 * Builds a native matcher from the string passed to the constructor, owns it, and answers is_match
 * queries against it until Dispose deletes it. The handle, ownership flag and Dispose follow the
 * same pattern as the other wrappers.
 */
namespace com.privilio.CxF3ZenviraLiveV1 {

using System;
using System.Runtime.InteropServices;

public class c_pattern_null : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal c_pattern_null(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_pattern_null obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~c_pattern_null() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFZenviraLiveV1PINVOKE.delete_c_pattern_null(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public c_pattern_null(string arg0) : this(CxFZenviraLiveV1PINVOKE.new_c_pattern_null(arg0), true) {
  }

  public bool is_match(string arg0) {
    // Any exception raised during the native match is rethrown here before the result is returned.
    bool ret = CxFZenviraLiveV1PINVOKE.c_pattern_null_is_match__SWIG_0(swigCPtr, arg0);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

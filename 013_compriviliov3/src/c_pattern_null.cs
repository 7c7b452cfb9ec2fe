/*
 * Wraps a native pattern object built from a string and tests candidate strings against it with
 * is_match. Dispose deletes the native object at most once, and only when this wrapper owns it.
 */
namespace com.privilio.v3 {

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
          CxFModulePINVOKE.delete_c_pattern_null(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public c_pattern_null(string arg0) : this(CxFModulePINVOKE.new_c_pattern_null(arg0), true) {
  }

  public bool is_match(string arg0) {
    // The native result is returned, but only after any native error recorded as pending has been
    // rethrown.
    bool ret = CxFModulePINVOKE.c_pattern_null_is_match__SWIG_0(swigCPtr, arg0);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

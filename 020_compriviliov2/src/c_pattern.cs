/*
 * Holds a native pattern object built from a string and answers whether another string matches it.
 * Ownership and disposal work as in the other wrappers here.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v2 {

public class c_pattern : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal c_pattern(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_pattern obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~c_pattern() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_c_pattern(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The only public constructor; it takes ownership of the native object created from ap_pattern.
  /// </summary>
  public c_pattern(string ap_pattern) : this(CxFModulePINVOKE.new_c_pattern(ap_pattern), true) {
  }

  public bool is_match(string ar_v) {
    bool ret = CxFModulePINVOKE.c_pattern_is_match__SWIG_0(swigCPtr, ar_v);
    // A pending native exception is rethrown instead of returning the match result.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

/*
 * Wraps a native date-time base object whose destructor cannot be called from managed code; the
 * class has no finalizer.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;

public class c_datetime_base : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal c_datetime_base(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_datetime_base obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// For an owned, nonzero handle, this clears the ownership flag and throws MethodAccessException
  /// before the handle is zeroed, so only a second call reaches the reset.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        throw new MethodAccessException("C++ destructor does not have public access");
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public c_datetime_base() : this(CxFModulePINVOKE.new_c_datetime_base(), true) {
  }

}

}

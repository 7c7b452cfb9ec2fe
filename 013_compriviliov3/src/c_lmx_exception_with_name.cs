/*
 * Wraps a native object made from an elmx_error code and an item name, and reads that name back.
 * Ownership and Dispose follow the same pattern as c_Obj.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class c_lmx_exception_with_name : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal c_lmx_exception_with_name(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_lmx_exception_with_name obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~c_lmx_exception_with_name() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_c_lmx_exception_with_name(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The enum is cast to int for the native call, and the new native object is owned by this
  /// wrapper.
  /// </summary>
  public c_lmx_exception_with_name(elmx_error a_error_code, string ap_item_name) : this(CxFModulePINVOKE.new_c_lmx_exception_with_name((int)a_error_code, ap_item_name), true) {
  }

  public string get_item_name() {
    IntPtr cString = CxFModulePINVOKE.c_lmx_exception_with_name_get_item_name(swigCPtr);
    // Read as a null-terminated ANSI string with the pointer left as is; a zero pointer gives
    // null.
    return Marshal.PtrToStringAnsi(cString);
  }

}

}

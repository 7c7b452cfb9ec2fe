/*
 * Wraps a native byte buffer that managed code fills from byte arrays or one byte at a time, and
 * then measures or compares. Static helpers check hex and base64 text without needing an instance.
 * Ownership follows the same rule as the other wrappers: objects built by the public constructors
 * are owned, and Dispose frees them once.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;

public class c_binary : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal c_binary(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_binary obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~c_binary() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_c_binary(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public c_binary() : this(CxFModulePINVOKE.new_c_binary__SWIG_0(), true) {
  }

  public c_binary(c_binary ar_v) : this(CxFModulePINVOKE.new_c_binary__SWIG_1(c_binary.getCPtr(ar_v)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// a_len is passed separately from the array and is not checked against ap_v.Length here. For
  /// example, a 4-byte array with a_len 2 hands both values to native code as they are.
  /// </summary>
  public c_binary(byte[] ap_v, uint a_len) : this(CxFModulePINVOKE.new_c_binary__SWIG_2(ap_v, a_len), true) {
  }

  public void swap(c_binary ar_v) {
    CxFModulePINVOKE.c_binary_swap(swigCPtr, c_binary.getCPtr(ar_v));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void set(byte[] ap_v, uint a_len) {
    CxFModulePINVOKE.c_binary_set(swigCPtr, ap_v, a_len);
  }

  public static bool is_valid_hex(string ar_v) {
    bool ret = CxFModulePINVOKE.c_binary_is_valid_hex(ar_v);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool is_valid_base64(string ar_v) {
    bool ret = CxFModulePINVOKE.c_binary_is_valid_base64(ar_v);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds a single byte per native call.
  /// </summary>
  public void append(byte a_c) {
    CxFModulePINVOKE.c_binary_append(swigCPtr, a_c);
  }

  public uint size() {
    uint ret = CxFModulePINVOKE.c_binary_size(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Compares the buffer against ac_rhs with an explicit length, without first making a managed
  /// copy of the buffer.
  /// </summary>
  public bool equal(byte[] ac_rhs, uint a_rhs_len) {
    bool ret = CxFModulePINVOKE.c_binary_equal(swigCPtr, ac_rhs, a_rhs_len);
    return ret;
  }

}

}

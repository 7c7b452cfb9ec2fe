/*
 * Wraps a native decimal value held behind a HandleRef and owned by this wrapper, using the same
 * dispose-once pattern as the other wrappers. It can be built from another decimal, a string, an
 * int with or without a scale, or a double with or without a precision. The value can be read back
 * as a string, a double, an integral part, a fractional part at a given precision, or a scaled
 * int. The copy and string constructors, swap and the static is_valid rethrow pending native
 * exceptions, while the numeric constructors, getters and setters do not check for them.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class c_decimal : IDisposable {
  internal c_decimal(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_decimal obj) {
    // A null argument becomes a zero pointer rather than throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected bool swigCMemOwn;
  private HandleRef swigCPtr;

  ~c_decimal() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The ownership flag is cleared first, so a second Dispose or the finalizer can't delete
          // the same memory again.
          CxFModulePINVOKE.delete_c_decimal(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public c_decimal() : this(CxFModulePINVOKE.new_c_decimal__SWIG_0(), true) {
  }

  public c_decimal(c_decimal arg0) : this(CxFModulePINVOKE.new_c_decimal__SWIG_1(c_decimal.getCPtr(arg0)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// If the pending exception is thrown here, the base constructor has already stored the pointer,
  /// so the finalizer still frees the native object.
  /// </summary>
  public c_decimal(string arg0) : this(CxFModulePINVOKE.new_c_decimal__SWIG_2(arg0), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The value and scale are passed to native code unchanged; this overload does no error check.
  /// </summary>
  public c_decimal(int a_value, int a_scale) : this(CxFModulePINVOKE.new_c_decimal__SWIG_4(a_value, a_scale), true) {
  }

  public c_decimal(int a_value) : this(CxFModulePINVOKE.new_c_decimal__SWIG_5(a_value), true) {
  }

  public c_decimal(double a_value, uint a_precision) : this(CxFModulePINVOKE.new_c_decimal__SWIG_6(a_value, a_precision), true) {
  }

  public c_decimal(double a_value) : this(CxFModulePINVOKE.new_c_decimal__SWIG_7(a_value), true) {
  }

  /// <summary>
  /// Static, so a string can be tested without creating a decimal; it rethrows any pending native
  /// exception.
  /// </summary>
  public static bool is_valid(string arg0) {
    bool ret = CxFModulePINVOKE.c_decimal_is_valid(arg0);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void swap(c_decimal arg0) {
    CxFModulePINVOKE.c_decimal_swap(swigCPtr, c_decimal.getCPtr(arg0));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_as_string() {
    string ret = CxFModulePINVOKE.c_decimal_get_as_string(swigCPtr);
    return ret;
  }

  public int get_integral() {
    int ret = CxFModulePINVOKE.c_decimal_get_integral(swigCPtr);
    return ret;
  }

  public void set_integral(int a_v) {
    CxFModulePINVOKE.c_decimal_set_integral(swigCPtr, a_v);
  }

  /// <summary>
  /// The precision argument picks how many fractional digits the native side returns as an unsigned
  /// int.
  /// </summary>
  public uint get_fractional(int a_precision) {
    uint ret = CxFModulePINVOKE.c_decimal_get_fractional(swigCPtr, a_precision);
    return ret;
  }

  /// <summary>
  /// The value and its precision are passed together, so the same digits read differently at
  /// different precisions.
  /// </summary>
  public void set_fractional(uint a_v, uint a_precision) {
    CxFModulePINVOKE.c_decimal_set_fractional(swigCPtr, a_v, a_precision);
  }

  public int get_scaled(int a_scale) {
    int ret = CxFModulePINVOKE.c_decimal_get_scaled(swigCPtr, a_scale);
    return ret;
  }

  public void set_scaled(int a_v, int a_scale) {
    CxFModulePINVOKE.c_decimal_set_scaled__SWIG_0(swigCPtr, a_v, a_scale);
  }

  /// <summary>
  /// Without a scale argument, the native default scale is used.
  /// </summary>
  public void set_scaled(int a_v) {
    CxFModulePINVOKE.c_decimal_set_scaled__SWIG_1(swigCPtr, a_v);
  }

  public double get_as_float() {
    double ret = CxFModulePINVOKE.c_decimal_get_as_float(swigCPtr);
    return ret;
  }

  public void set(double a_value, uint a_precision) {
    CxFModulePINVOKE.c_decimal_set__SWIG_0(swigCPtr, a_value, a_precision);
  }

  /// <summary>
  /// Without a precision argument, the native default precision is used.
  /// </summary>
  public void set(double a_value) {
    CxFModulePINVOKE.c_decimal_set__SWIG_1(swigCPtr, a_value);
  }

}

}

/*
 * Wraps a native decimal number that can be built from another decimal, a string, an int with or
 * without a scale, or a double with or without a precision. It can be read back as a string, a
 * double, an integral part, a fractional part or a scaled int. Every value is held and converted
 * on the native side. This class forwards calls and owns the native object when one of its public
 * constructors creates it.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class c_decimal : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal c_decimal(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_decimal obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~c_decimal() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // There is no base class here, so this is the only delete. Clearing ownership first keeps a
      // second Dispose from freeing the object twice.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_c_decimal(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public c_decimal() : this(CxFModulePINVOKE.new_c_decimal__SWIG_0(), true) {
  }

  /// <summary>
  /// Only the copy and string constructors check for a pending exception, so errors the native side
  /// raises for them surface here as managed exceptions.
  /// </summary>
  public c_decimal(c_decimal arg0) : this(CxFModulePINVOKE.new_c_decimal__SWIG_1(c_decimal.getCPtr(arg0)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public c_decimal(string arg0) : this(CxFModulePINVOKE.new_c_decimal__SWIG_2(arg0), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public c_decimal(int a_value, int a_scale) : this(CxFModulePINVOKE.new_c_decimal__SWIG_4(a_value, a_scale), true) {
  }

  public c_decimal(int a_value) : this(CxFModulePINVOKE.new_c_decimal__SWIG_5(a_value), true) {
  }

  public c_decimal(double a_value, uint a_precision) : this(CxFModulePINVOKE.new_c_decimal__SWIG_6(a_value, a_precision), true) {
  }

  public c_decimal(double a_value) : this(CxFModulePINVOKE.new_c_decimal__SWIG_7(a_value), true) {
  }

  /// <summary>
  /// Static, so it needs no instance. A native error is rethrown the same way as in the string
  /// constructor.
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
  /// Precision is a signed int here but unsigned in set_fractional. Values are passed through
  /// unchanged.
  /// </summary>
  public uint get_fractional(int a_precision) {
    uint ret = CxFModulePINVOKE.c_decimal_get_fractional(swigCPtr, a_precision);
    return ret;
  }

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
  /// Like the one-argument double constructor, this leaves the precision to native code.
  /// </summary>
  public void set(double a_value) {
    CxFModulePINVOKE.c_decimal_set__SWIG_1(swigCPtr, a_value);
  }

}

}

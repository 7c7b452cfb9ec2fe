/*
 * Wraps a native spot-color record that has a text Name and a double Percentage. Each is read
 * through a getter and written through a setter that returns the native elmx_error status. The
 * wrapper frees its native object on Dispose only when it owns it.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class SpotColorType : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SpotColorType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SpotColorType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SpotColorType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // Clearing ownership before the native delete makes a repeated Dispose a no-op, and the
        // handle is zeroed afterwards either way.
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_SpotColorType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public SpotColorType() : this(CxFModulePINVOKE.new_SpotColorType__SWIG_0(), true) {
  }

  /// <summary>
  /// A null ar_rhs is sent as a zero pointer, and an exception queued by the native copy is thrown
  /// here.
  /// </summary>
  public SpotColorType(SpotColorType ar_rhs) : this(CxFModulePINVOKE.new_SpotColorType__SWIG_1(SpotColorType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(SpotColorType ar_rhs) {
    CxFModulePINVOKE.SpotColorType_swap(swigCPtr, SpotColorType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_Name() {
    IntPtr cPtr = CxFModulePINVOKE.SpotColorType_get_Name(swigCPtr);
    // The BSTR returned by native code is converted before it is freed; reversing the two lines
    // would read released memory.
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_Name(string av_Name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SpotColorType_set_Name(swigCPtr, av_Name);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double get_Percentage() {
    double ret = CxFModulePINVOKE.SpotColorType_get_Percentage(swigCPtr);
    return ret;
  }

  public elmx_error set_Percentage(double av_Percentage) {
    // Percentage is passed as given with no managed range check, and no queued native exception is
    // checked afterwards.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SpotColorType_set_Percentage(swigCPtr, av_Percentage);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.SpotColorType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.SpotColorType_reset(swigCPtr);
  }

}

}

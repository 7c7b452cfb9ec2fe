/*
 * Wraps a native platform record with two text attributes, the operating system and its version.
 * Each is read as a copied string and written with an error code. As a root wrapper it holds its
 * own ownership flag, and instances can be copied, swapped, checked with is_occurs_ok and reset.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class PlatformType : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected, so derived wrappers can clear it before chaining to Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  internal PlatformType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PlatformType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PlatformType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // The object is deleted only if it exists and this wrapper owns it; clearing the flag first
      // makes any repeated Dispose call skip the delete.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_PlatformType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public PlatformType() : this(CxFModulePINVOKE.new_PlatformType__SWIG_0(), true) {
  }

  /// <summary>
  /// The native copy is owned by the new wrapper, and a native error raised while copying is
  /// rethrown after construction.
  /// </summary>
  public PlatformType(PlatformType ar_rhs) : this(CxFModulePINVOKE.new_PlatformType__SWIG_1(PlatformType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(PlatformType ar_rhs) {
    CxFModulePINVOKE.PlatformType_swap(swigCPtr, PlatformType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_OperatingSystem() {
    IntPtr r = CxFModulePINVOKE.PlatformType_get_OperatingSystem(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(r);
    // Freed immediately after the copy above, so only the managed string outlives the call.
    Marshal.FreeBSTR(r);
    return ret;
  }

  public elmx_error set_OperatingSystem(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PlatformType_set_OperatingSystem(swigCPtr, a);
    // Setter failures can arrive two ways: a thrown pending exception or the returned error code.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_OperatingSystemVersion() {
    IntPtr r = CxFModulePINVOKE.PlatformType_get_OperatingSystemVersion(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(r);
    Marshal.FreeBSTR(r);
    return ret;
  }

  public elmx_error set_OperatingSystemVersion(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.PlatformType_set_OperatingSystemVersion(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.PlatformType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.PlatformType_reset(swigCPtr);
  }

}

}

namespace com.privilio.CxF3ZenviraLiveV1 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wrapper of the ZenviraLive MasterStandard element; the members the callers use.
/// </summary>
public class c_MasterStandard : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal c_MasterStandard(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_MasterStandard obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~c_MasterStandard() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFZenviraLiveV1PINVOKE.delete_c_MasterStandard(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public c_MasterStandard() : this(CxFZenviraLiveV1PINVOKE.new_c_MasterStandard__SWIG_0(), true) {
  }

  public string get_name() {
    IntPtr ptr = CxFZenviraLiveV1PINVOKE.c_MasterStandard_get_name(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_name(string a) {
    elmx_error ret = (elmx_error)CxFZenviraLiveV1PINVOKE.c_MasterStandard_set_name(swigCPtr, a);
    if (CxFZenviraLiveV1PINVOKE.SWIGPendingException.Pending) throw CxFZenviraLiveV1PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

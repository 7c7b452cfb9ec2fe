namespace com.privilio.CxF3SpotInkCharacterisationV3 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Root of the SpotInkCharacterisation custom resource; the members the callers use.
/// </summary>
public class c_SpotInkCharacterisation : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal c_SpotInkCharacterisation(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(c_SpotInkCharacterisation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~c_SpotInkCharacterisation() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxF3SpotInkCharacterisationPINVOKE.delete_c_SpotInkCharacterisation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public c_SpotInkCharacterisation() : this(CxF3SpotInkCharacterisationPINVOKE.new_c_SpotInkCharacterisation__SWIG_0(), true) {
  }

  public c_SpotInkCharacterisationSet get_SpotInkCharacterisationSet(uint a_index) {
    c_SpotInkCharacterisationSet ret = new c_SpotInkCharacterisationSet(CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisation_get_SpotInkCharacterisationSet(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_SpotInkCharacterisationSet() {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisation_append_SpotInkCharacterisationSet(swigCPtr);
    return ret;
  }

  public c_SpotInkCharacterisationSet back_SpotInkCharacterisationSet() {
    c_SpotInkCharacterisationSet ret = new c_SpotInkCharacterisationSet(CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisation_back_SpotInkCharacterisationSet(swigCPtr), false);
    return ret;
  }

  public uint size_SpotInkCharacterisationSet() {
    uint ret = CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisation_size_SpotInkCharacterisationSet(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisation_is_occurs_ok(swigCPtr);
    return ret;
  }

  public string to_XML() {
    string ret = CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisation_to_XML(swigCPtr);
    return ret;
  }

  public elmx_error fromString(string fromThisString) {
    elmx_error ret = (elmx_error)CxF3SpotInkCharacterisationPINVOKE.c_SpotInkCharacterisation_fromString(swigCPtr, fromThisString);
    if (CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Pending) throw CxF3SpotInkCharacterisationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

/*
 * Wraps a native choice object that holds a ProfileFile or a ProfileURI, and forwards each
 * operation through CxFModulePINVOKE using the stored handle. The swigCMemOwn flag decides whether
 * Dispose deletes the native object; Dispose runs either when called directly or from the
 * finalizer. The public constructors and clone create owning wrappers, while the internal
 * constructor can also wrap pointers it does not own. Calls that can fail natively check the
 * pending-exception slot afterwards and rethrow the stored exception in managed code. getchosen
 * reports the active alternative as an elmx_chosen value.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class ProfileChoice : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ProfileChoice(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so the native call receives a null pointer rather than
  /// causing a managed NullReferenceException here.
  /// </summary>
  internal static HandleRef getCPtr(ProfileChoice obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ProfileChoice() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Because the handle is zeroed below, a second Dispose, such as the finalizer after an
      // explicit call, skips deletion.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The flag is cleared before deletion so the native object is deleted at most once.
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ProfileChoice(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ProfileChoice() : this(CxFModulePINVOKE.new_ProfileChoice__SWIG_0(), true) {
  }

  public ProfileChoice(ProfileChoice ar_rhs) : this(CxFModulePINVOKE.new_ProfileChoice__SWIG_1(ProfileChoice.getCPtr(ar_rhs)), true) {
    // Any failure raised by the native copy is rethrown only after the wrapper has been
    // constructed.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ProfileChoice clone() {
    IntPtr cPtr = CxFModulePINVOKE.ProfileChoice_clone(swigCPtr);
    // The clone is wrapped with cMemoryOwn true, so disposing it deletes the native copy.
    ProfileChoice ret = (cPtr == IntPtr.Zero) ? null : new ProfileChoice(cPtr, true);
    return ret;
  }

  public void swap(ProfileChoice ar_rhs) {
    CxFModulePINVOKE.ProfileChoice_swap(swigCPtr, ProfileChoice.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ProfileChoice.elmx_chosen getchosen() {
    ProfileChoice.elmx_chosen ret = (ProfileChoice.elmx_chosen)CxFModulePINVOKE.ProfileChoice_getchosen(swigCPtr);
    return ret;
  }

  public ProfileFile get_ProfileFile() {
    // The returned wrapper is built with its ownership flag false.
    ProfileFile ret = new ProfileFile(CxFModulePINVOKE.ProfileChoice_get_ProfileFile__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ProfileFile assign_ProfileFile(ProfileFile ar_0) {
    ProfileFile ret = new ProfileFile(CxFModulePINVOKE.ProfileChoice_assign_ProfileFile__SWIG_0(swigCPtr, ProfileFile.getCPtr(ar_0)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void select_ProfileFile() {
    CxFModulePINVOKE.ProfileChoice_select_ProfileFile(swigCPtr);
  }

  public string get_ProfileURI() {
    IntPtr ptr = CxFModulePINVOKE.ProfileChoice_get_ProfileURI(swigCPtr);
    // PtrToStringBSTR copies the text into a managed string, so the native BSTR can be freed right
    // after.
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_ProfileURI(string ar_0) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileChoice_set_ProfileURI(swigCPtr, ar_0);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void select_ProfileURI() {
    CxFModulePINVOKE.ProfileChoice_select_ProfileURI(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ProfileChoice_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ProfileChoice_reset(swigCPtr);
  }

  public enum elmx_chosen {
    EProfileFile,
    EProfileURI,
    Echoice_not_set
  }

}

}

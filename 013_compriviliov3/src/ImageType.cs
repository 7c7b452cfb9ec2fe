/*
 * Wraps a native image record through P/Invoke, holding a handle to the native object and a flag
 * saying whether this wrapper owns it. The public constructors create or copy a native object and
 * take ownership. Dispose, also run by the finalizer, deletes the native object only when it is
 * owned, then zeroes the handle. Accessors forward to native getters and setters; setters return
 * an elmx_error status and rethrow any exception the native call left pending.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Image type, holds information about an image.
/// </summary>
public class ImageType : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ImageType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef keeps this wrapper reachable until a native call that receives the handle returns.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ImageType obj) {
    // A null wrapper becomes a zero handle, so the native side gets a null pointer instead of a
    // NullReferenceException here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ImageType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // After a first Dispose the handle is zero, so repeat calls skip the delete and only
      // suppress finalization again.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing ownership before the delete means no later path can delete the same native
          // object twice.
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ImageType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ImageType() : this(CxFModulePINVOKE.new_ImageType__SWIG_0(), true) {
  }

  public ImageType(ImageType ar_rhs) : this(CxFModulePINVOKE.new_ImageType__SWIG_1(ImageType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ImageType clone() {
    IntPtr cPtr = CxFModulePINVOKE.ImageType_clone(swigCPtr);
    // The clone is wrapped with ownership, so disposing it deletes the native copy; a
    // zero pointer yields null.
    ImageType ret = (cPtr == IntPtr.Zero) ? null : new ImageType(cPtr, true);
    return ret;
  }

  public void swap(ImageType ar_rhs) {
    CxFModulePINVOKE.ImageType_swap(swigCPtr, ImageType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
///optional: labels the image 
/// </summary>
  public string get_Label() {
    IntPtr cPtr = CxFModulePINVOKE.ImageType_get_Label(swigCPtr);
    // The native getter hands over a BSTR; it is copied into a managed string, then freed here to
    // avoid leaking it.
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_Label(string ar_value) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ImageType_set_Label(swigCPtr, ar_value);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Label() {
    bool ret = CxFModulePINVOKE.ImageType_isset_Label(swigCPtr);
    return ret;
  }

  public void unset_Label() {
    CxFModulePINVOKE.ImageType_unset_Label(swigCPtr);
  }

/// <summary>
///image file name 
/// </summary>
  public string get_ImageFileName() {
    IntPtr cPtr = CxFModulePINVOKE.ImageType_get_ImageFileName(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_ImageFileName(string ar_value) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ImageType_set_ImageFileName(swigCPtr, ar_value);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
///image data stored as binary data 
/// </summary>
  public c_binary get_ImageType() {
    // The wrapper is created without ownership, so disposing the returned c_binary does not free
    // the native data.
    c_binary ret = new c_binary(CxFModulePINVOKE.ImageType_get_ImageType(swigCPtr), false);
    return ret;
  }

  public elmx_error set_ImageType(c_binary new_ImageType) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ImageType_set_ImageType(swigCPtr, c_binary.getCPtr(new_ImageType));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ImageType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ImageType_reset(swigCPtr);
  }

}

}

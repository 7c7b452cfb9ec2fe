/*
 * Wraps a native ColorSpaceYUV object through a HandleRef and sends every operation to a
 * CxFModulePINVOKE call. The wrapper keeps the raw pointer, and its base gets an upcast one.
 * Dispose frees the native object at most once, then calls the base Dispose.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceYUV : ColorSpaceYUVType {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer from ColorSpaceYUVUpcast. cMemoryOwn decides whether Dispose
  /// deletes the native object.
  /// </summary>
  internal ColorSpaceYUV(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceYUVUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceYUV obj) {
    // A null wrapper becomes a zero handle, so native calls get a null pointer instead of a
    // managed exception.
    return ( obj == null ) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// dtor, explicit
  /// </summary>
  ~ColorSpaceYUV() {
    Dispose();
  }

  /// <summary>
  /// dispose, explicit
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // Clearing ownership first makes a second Dispose or finalizer run skip the delete.
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceYUV(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// ctor, explicit
  /// </summary>
  public ColorSpaceYUV() : this(CxFModulePINVOKE.new_ColorSpaceYUV__SWIG_0(), true) {
  }

  /// <summary>
  /// copy ctor, explicit
  /// </summary>
  public ColorSpaceYUV(ColorSpaceYUV ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceYUV__SWIG_1(getCPtr(ar_rhs)), true) {
    // Native errors from the copy are queued and thrown here.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// serializer
  /// </summary>
  public new elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceYUV_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// deserializer
  /// </summary>
  public new elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceYUV_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// deserializer
  /// </summary>
  public new elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceYUV_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}

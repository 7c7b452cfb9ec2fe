/*
 * Holds a native ColorSpaceZENVIRAHexachrome through a HandleRef and hands construction, copying,
 * freeing and serialization to CxFModulePINVOKE. An upcast pointer goes to the base class, while
 * this wrapper keeps the original for its own calls. Dispose locks the instance, deletes the
 * native object only when it owns it, and then disposes the base.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceZENVIRAHexachrome : ColorSpaceZENVIRAHexachromeType {
  private HandleRef swigCPtr;

  /// <summary>
  /// Ownership passes through to the base. True from the public constructors means this wrapper
  /// frees the native copy.
  /// </summary>
  internal ColorSpaceZENVIRAHexachrome(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceZENVIRAHexachromeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceZENVIRAHexachrome obj) {
    // Null maps to a zero handle, which the copy constructor passes on natively.
    return ( obj == null ) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// dtor, explicit
  /// </summary>
  ~ColorSpaceZENVIRAHexachrome() {
    Dispose();
  }

  /// <summary>
  /// dispose, explicit
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // Reset before the delete, so repeated Dispose calls delete only once.
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceZENVIRAHexachrome(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// ctor, explicit
  /// </summary>
  public ColorSpaceZENVIRAHexachrome() : this(CxFModulePINVOKE.new_ColorSpaceZENVIRAHexachrome__SWIG_0(), true) {
  }

  /// <summary>
  /// copy ctor, explicit
  /// </summary>
  public ColorSpaceZENVIRAHexachrome(ColorSpaceZENVIRAHexachrome ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceZENVIRAHexachrome__SWIG_1(getCPtr(ar_rhs)), true) {
    // Rethrows any exception that the native copy left pending.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// serializer
  /// </summary>
  public new elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceZENVIRAHexachrome_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// deserializer
  /// </summary>
  public new elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceZENVIRAHexachrome_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// deserializer
  /// </summary>
  public new elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    // The native status is returned without checking for a pending exception.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceZENVIRAHexachrome_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}

/*
 * Gives managed code a ColorSpaceEmissiveCIEXYZ object backed by native memory: each instance
 * keeps a HandleRef to the native object and passes an upcast pointer to
 * ColorSpaceEmissiveCIEXYZType. Construction either allocates a fresh native object or copies an
 * existing wrapper's one, and in both cases the wrapper owns the result. File and memory
 * marshalling report failure only through the returned elmx_error. Dispose frees the native object
 * when owned, zeroes the handle and then disposes the base part.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceEmissiveCIEXYZ : ColorSpaceEmissiveCIEXYZType {
  private HandleRef swigCPtr;

  internal ColorSpaceEmissiveCIEXYZ(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceEmissiveCIEXYZUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceEmissiveCIEXYZ obj) {
    // A null wrapper maps to a zero handle, so the native call receives a null pointer rather than
    // this method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceEmissiveCIEXYZ() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceEmissiveCIEXYZ(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceEmissiveCIEXYZ() : this(CxFModulePINVOKE.new_ColorSpaceEmissiveCIEXYZ__SWIG_0(), true) {
  }

  public ColorSpaceEmissiveCIEXYZ(ColorSpaceEmissiveCIEXYZ ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceEmissiveCIEXYZ__SWIG_1(ColorSpaceEmissiveCIEXYZ.getCPtr(ar_rhs)), true) {
    // The native copy reports errors through the pending-exception slot; it is rethrown only after
    // the wrapper has been built and already owns the new native object.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceEmissiveCIEXYZ_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceEmissiveCIEXYZ_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceEmissiveCIEXYZ_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }
}

}

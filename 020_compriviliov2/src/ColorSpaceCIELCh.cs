/*
 * Wraps a native ColorSpaceCIELCh object in a managed class that holds its pointer in swigCPtr and
 * hands an upcast pointer to ColorSpaceCIELChType. The constructors create or copy the native
 * object and own it. marshal and unmarshal pass swigCPtr to native calls and return their status
 * as an elmx_error value. Dispose, called directly or from the finalizer, deletes the native
 * object once and then releases the base type's handle.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceCIELCh : ColorSpaceCIELChType {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to its own type, while this class keeps the
  /// unconverted one for its own native calls; cMemoryOwn becomes the inherited swigCMemOwn flag.
  /// </summary>
  internal ColorSpaceCIELCh(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceCIELChUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceCIELCh obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceCIELCh() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Ownership is cleared before the delete, so a repeated Dispose call finds swigCMemOwn false
      // and never deletes the same native object twice.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceCIELCh(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceCIELCh() : this(CxFModulePINVOKE.new_ColorSpaceCIELCh__SWIG_0(), true) {
  }

  public ColorSpaceCIELCh(ColorSpaceCIELCh ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceCIELCh__SWIG_1(ColorSpaceCIELCh.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceCIELCh_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceCIELCh_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceCIELCh_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }
}

}

/*
 * Binds a native ColorSpaceHSL object to a managed wrapper that stores its pointer and gives
 * ColorSpaceHSLType an upcast pointer of its own. Calls to marshal and unmarshal go straight to
 * native functions using swigCPtr, with their integer result cast to elmx_error. Lifetime runs
 * through Dispose, which deletes the native object only while the wrapper owns it.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceHSL : ColorSpaceHSLType {
  private HandleRef swigCPtr;

  internal ColorSpaceHSL(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceHSLUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceHSL obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceHSL() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceHSL(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // Suppressing finalization means a wrapper disposed explicitly is not disposed a second time
      // by the garbage collector.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceHSL() : this(CxFModulePINVOKE.new_ColorSpaceHSL__SWIG_0(), true) {
  }

  public ColorSpaceHSL(ColorSpaceHSL ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceHSL__SWIG_1(ColorSpaceHSL.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceHSL_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceHSL_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Reads from an in-memory string instead of a file; a_memory_size goes to the native call as
  /// given and is not derived from the string's length.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceHSL_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }
}

}

/*
 * Adds file and memory serialization to ColorSpaceZENVIRAType. marshal passes a file name to
 * native code, and the unmarshal overloads take either a file name or a string with an explicit
 * size. Like the other derived wrappers, this class keeps the derived pointer itself and hands the
 * upcast pointer to its base.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceZENVIRA : ColorSpaceZENVIRAType {
  private HandleRef swigCPtr;

  internal ColorSpaceZENVIRA(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceZENVIRAUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceZENVIRA obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceZENVIRA() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceZENVIRA(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceZENVIRA() : this(CxFModulePINVOKE.new_ColorSpaceZENVIRA__SWIG_0(), true) {
  }

  public ColorSpaceZENVIRA(ColorSpaceZENVIRA ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceZENVIRA__SWIG_1(ColorSpaceZENVIRA.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// These three calls report failure only through elmx_error, because none of them checks for a
  /// pending native exception.
  /// </summary>
  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceZENVIRA_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceZENVIRA_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    // The size is passed to native code separately as a uint instead of being taken from the
    // string here.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceZENVIRA_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }
}

}

/*
 * Adds serialization to ColorSpaceYIQType and inherits every other accessor. marshal and unmarshal
 * pass a file name, or a buffer and its size, to native code and return its elmx_error. clone is
 * not overridden, so cloning one of these objects yields a ColorSpaceYIQType wrapper.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceYIQ : ColorSpaceYIQType {
  private HandleRef swigCPtr;

  /// <summary>
  /// This upcast feeds the ColorSpaceYIQType constructor, which upcasts again for ColorSpaceType,
  /// so each of the three levels holds its own pointer to the one native object.
  /// </summary>
  internal ColorSpaceYIQ(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceYIQUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceYIQ obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceYIQ() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // The delete happens once, through the most-derived function; both base levels then find
      // ownership cleared.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceYIQ(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceYIQ() : this(CxFModulePINVOKE.new_ColorSpaceYIQ__SWIG_0(), true) {
  }

  public ColorSpaceYIQ(ColorSpaceYIQ ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceYIQ__SWIG_1(ColorSpaceYIQ.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceYIQ_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceYIQ_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    // The in-memory input arrives as a string, with its length given separately in a_memory_size.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceYIQ_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}

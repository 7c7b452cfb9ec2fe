/*
 * Wraps a native color space specification object for managed code. Each instance keeps its own
 * handle and gives its base wrapper an upcast pointer. It frees the native object on Dispose or
 * finalization only while it still owns it.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class ColorSpaceSpecification : ColorSpaceSpecificationType {
  private HandleRef swigCPtr;
  
  internal ColorSpaceSpecification(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceSpecificationUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(ColorSpaceSpecification obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~ColorSpaceSpecification() {
    Dispose();
  }
  
  public override void Dispose() {
    lock(this) {
      // Ownership is cleared before the delete, so a repeat Dispose, or the finalizer running
      // after one, skips freeing the same native object.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceSpecification(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceSpecification() : this(CxFModulePINVOKE.new_ColorSpaceSpecification__SWIG_0(), true) {
  }

  public ColorSpaceSpecification(ColorSpaceSpecification ar_rhs) : this(CxFModulePINVOKE.new_ColorSpaceSpecification__SWIG_1(ColorSpaceSpecification.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}

namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Base of the CxF2 colour space specifications; the members its subclasses use.
/// </summary>
public class ColorSpaceSpecificationType : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ColorSpaceSpecificationType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceSpecificationType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceSpecificationType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ColorSpaceSpecificationType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual ColorSpaceSpecificationType clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSpecificationType_clone(swigCPtr);
    ColorSpaceSpecificationType ret = (cPtr == IntPtr.Zero) ? null : new ColorSpaceSpecificationType(cPtr, true);
    return ret;
  }

  public virtual string getid() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSpecificationType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(cPtr);
  }

  public virtual bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationType_has_id(swigCPtr, a_id);
    return ret;
  }

}

}

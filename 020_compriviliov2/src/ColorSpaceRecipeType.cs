namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// CxF2 recipe colour space; the members its subclass uses.
/// </summary>
public class ColorSpaceRecipeType : ColorSpaceType {
  private HandleRef swigCPtr;

  internal ColorSpaceRecipeType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceRecipeTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceRecipeType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceRecipeType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceRecipeType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceRecipeType() : this(CxFModulePINVOKE.new_ColorSpaceRecipeType__SWIG_0(), true) {
  }

  public override ColorSpaceType clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceRecipeType_clone(swigCPtr);
    ColorSpaceRecipeType ret = (cPtr == IntPtr.Zero) ? null : new ColorSpaceRecipeType(cPtr, true);
    return ret;
  }

  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceRecipeType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(cPtr);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.ColorSpaceRecipeType_has_id(swigCPtr, a_id);
    return ret;
  }

}

}

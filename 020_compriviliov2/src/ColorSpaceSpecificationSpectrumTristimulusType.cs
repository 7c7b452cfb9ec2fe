namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// CxF2 colour space specification for tristimulus values computed from a spectrum; the members its subclass and callers use.
/// </summary>
public class ColorSpaceSpecificationSpectrumTristimulusType : ColorSpaceSpecificationSpectrumType {
  private HandleRef swigCPtr;

  internal ColorSpaceSpecificationSpectrumTristimulusType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceSpecificationSpectrumTristimulusTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceSpecificationSpectrumTristimulusType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceSpecificationSpectrumTristimulusType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceSpecificationSpectrumTristimulusType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ColorSpaceSpecificationSpectrumTristimulusType() : this(CxFModulePINVOKE.new_ColorSpaceSpecificationSpectrumTristimulusType__SWIG_0(), true) {
  }

  public override ColorSpaceSpecificationType clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumTristimulusType_clone(swigCPtr);
    ColorSpaceSpecificationSpectrumTristimulusType ret = (cPtr == IntPtr.Zero) ? null : new ColorSpaceSpecificationSpectrumTristimulusType(cPtr, true);
    return ret;
  }

  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumTristimulusType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(cPtr);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumTristimulusType_has_id(swigCPtr, a_id);
    return ret;
  }

  public IlluminationOptionsType get_IlluminationOptions() {
    IlluminationOptionsType ret = new IlluminationOptionsType(CxFModulePINVOKE.ColorSpaceSpecificationSpectrumTristimulusType_get_IlluminationOptions(swigCPtr), false);
    return ret;
  }

  public IlluminationOptionsType assign_IlluminationOptions(IlluminationOptionsType a) {
    IlluminationOptionsType ret = new IlluminationOptionsType(CxFModulePINVOKE.ColorSpaceSpecificationSpectrumTristimulusType_assign_IlluminationOptions(swigCPtr, IlluminationOptionsType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_FieldOfView() {
    IntPtr ptr = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumTristimulusType_get_FieldOfView(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_FieldOfView(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationSpectrumTristimulusType_set_FieldOfView(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Eenum_FieldOfView getenum_FieldOfView() {
    Eenum_FieldOfView ret = (Eenum_FieldOfView)CxFModulePINVOKE.ColorSpaceSpecificationSpectrumTristimulusType_getenum_FieldOfView(swigCPtr);
    return ret;
  }

  public bool setenum_FieldOfView(Eenum_FieldOfView a_set) {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumTristimulusType_setenum_FieldOfView(swigCPtr, (int)a_set);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumTristimulusType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public enum Eenum_FieldOfView {
    EFieldOfView_unknown,
    EFieldOfView__FieldOfView_2_Degree,
    EFieldOfView__FieldOfView_10_Degree
  }

}

}

namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// CxF2 colour space specification of a reflectance or transmittance spectrum; the members its subclasses and callers use.
/// </summary>
public class ColorSpaceSpecificationSpectrumType : ColorSpaceSpecificationType {
  private HandleRef swigCPtr;

  internal ColorSpaceSpecificationSpectrumType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ColorSpaceSpecificationSpectrumTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpaceSpecificationSpectrumType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpaceSpecificationSpectrumType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ColorSpaceSpecificationSpectrumType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override ColorSpaceSpecificationType clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumType_clone(swigCPtr);
    ColorSpaceSpecificationSpectrumType ret = (cPtr == IntPtr.Zero) ? null : new ColorSpaceSpecificationSpectrumType(cPtr, true);
    return ret;
  }

  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(cPtr);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.ColorSpaceSpecificationSpectrumType_has_id(swigCPtr, a_id);
    return ret;
  }

  public DeviceFilter get_DeviceFilter() {
    DeviceFilter ret = new DeviceFilter(CxFModulePINVOKE.ColorSpaceSpecificationSpectrumType_get_DeviceFilter(swigCPtr), false);
    return ret;
  }

  public DeviceFilter assign_DeviceFilter(DeviceFilter a) {
    DeviceFilter ret = new DeviceFilter(CxFModulePINVOKE.ColorSpaceSpecificationSpectrumType_assign_DeviceFilter(swigCPtr, DeviceFilter.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DevicePolarization get_DevicePolarization() {
    DevicePolarization ret = new DevicePolarization(CxFModulePINVOKE.ColorSpaceSpecificationSpectrumType_get_DevicePolarization(swigCPtr), false);
    return ret;
  }

  public DevicePolarization assign_DevicePolarization(DevicePolarization a) {
    DevicePolarization ret = new DevicePolarization(CxFModulePINVOKE.ColorSpaceSpecificationSpectrumType_assign_DevicePolarization(swigCPtr, DevicePolarization.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SpectrumType get_Spectrum() {
    SpectrumType ret = new SpectrumType(CxFModulePINVOKE.ColorSpaceSpecificationSpectrumType_get_Spectrum(swigCPtr), false);
    return ret;
  }

  public SpectrumType assign_Spectrum(SpectrumType a) {
    SpectrumType ret = new SpectrumType(CxFModulePINVOKE.ColorSpaceSpecificationSpectrumType_assign_Spectrum(swigCPtr, SpectrumType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error append_ChangeHistory(c_datetime a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpaceSpecificationSpectrumType_append_ChangeHistory(swigCPtr, c_datetime.getCPtr(a));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

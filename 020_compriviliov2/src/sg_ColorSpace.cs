namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Choice of one CxF2 colour space of a colour; the members the callers use.
/// </summary>
public class sg_ColorSpace : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal sg_ColorSpace(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(sg_ColorSpace obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~sg_ColorSpace() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_sg_ColorSpace(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public sg_ColorSpace() : this(CxFModulePINVOKE.new_sg_ColorSpace__SWIG_0(), true) {
  }

  public elmx_chosen getchosen() {
    elmx_chosen ret = (elmx_chosen)CxFModulePINVOKE.sg_ColorSpace_getchosen(swigCPtr);
    return ret;
  }

  public ColorSpaceCIELab get_ColorSpaceCIELab() {
    ColorSpaceCIELab ret = new ColorSpaceCIELab(CxFModulePINVOKE.sg_ColorSpace_get_ColorSpaceCIELab(swigCPtr), false);
    return ret;
  }

  public ColorSpaceCIELab assign_ColorSpaceCIELab(ColorSpaceCIELab a) {
    ColorSpaceCIELab ret = new ColorSpaceCIELab(CxFModulePINVOKE.sg_ColorSpace_assign_ColorSpaceCIELab(swigCPtr, ColorSpaceCIELab.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ColorSpaceSpectral get_ColorSpaceSpectral() {
    ColorSpaceSpectral ret = new ColorSpaceSpectral(CxFModulePINVOKE.sg_ColorSpace_get_ColorSpaceSpectral(swigCPtr), false);
    return ret;
  }

  public ColorSpaceSpectral assign_ColorSpaceSpectral(ColorSpaceSpectral a) {
    ColorSpaceSpectral ret = new ColorSpaceSpectral(CxFModulePINVOKE.sg_ColorSpace_assign_ColorSpaceSpectral(swigCPtr, ColorSpaceSpectral.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.sg_ColorSpace_is_occurs_ok(swigCPtr);
    return ret;
  }

  public enum elmx_chosen {
    EColorSpaceAdobeRGB,
    EColorSpaceAdobeWideGamutRGB,
    EColorSpaceCIELCh,
    EColorSpaceCIELab,
    EColorSpaceCIELuv,
    EColorSpaceCIEXYZ,
    EColorSpaceCIExyY,
    EColorSpaceEmissiveCIEXYZ,
    EColorSpaceEmissiveCIExyY,
    EColorSpaceEmissiveGeneric,
    EColorSpaceEmissiveSpectral,
    EColorSpaceGeneric,
    EColorSpaceHSL,
    EColorSpaceHSV,
    EColorSpaceNCS,
    EColorSpaceRGB,
    EColorSpaceRecipe,
    EColorSpaceSRGB,
    EColorSpaceSpectral,
    EColorSpaceYBR,
    EColorSpaceYIQ,
    EColorSpaceYUV,
    EColorSpaceZENVIRA,
    EColorSpaceZENVIRAHexachrome,
    Echoice_unknown,
    Echoice_not_set
  }

}

}

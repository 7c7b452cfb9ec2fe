/*
 * Wraps a native options record that holds one of three alternatives, an Illuminant, a
 * WhitePointChromaticity or an integer ColorTemperature, plus a Description with isset and unset
 * calls. getchosen reports which alternative the native record currently holds. Nested
 * alternatives come back as wrappers built with ownership false, so disposing a returned
 * Illuminant never deletes native memory.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class IlluminationOptionsType : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IlluminationOptionsType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IlluminationOptionsType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IlluminationOptionsType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_IlluminationOptionsType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// These map to native ints in order: EIlluminant is 0, EWhitePointChromaticity 1,
  /// EColorTemperature 2 and Echoice_not_set 3.
  /// </summary>
  public enum elmx_chosen {
    EIlluminant,
    EWhitePointChromaticity,
    EColorTemperature,
    Echoice_not_set
  }

  public IlluminationOptionsType() : this(CxFModulePINVOKE.new_IlluminationOptionsType__SWIG_0(), true) {
  }

  public IlluminationOptionsType(IlluminationOptionsType ar_rhs) : this(CxFModulePINVOKE.new_IlluminationOptionsType__SWIG_1(IlluminationOptionsType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Exchanges native contents with ar_rhs; a null ar_rhs becomes a zero pointer, and any queued
  /// native exception is thrown.
  /// </summary>
  public void swap(IlluminationOptionsType ar_rhs) {
    CxFModulePINVOKE.IlluminationOptionsType_swap(swigCPtr, IlluminationOptionsType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_Description() {
    IntPtr cPtr = CxFModulePINVOKE.IlluminationOptionsType_get_Description(swigCPtr);
    // Copies the returned BSTR into a managed string before freeing it, so the native text is
    // released on every call.
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_Description(string av_Description) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.IlluminationOptionsType_set_Description(swigCPtr, av_Description);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Description() {
    bool ret = CxFModulePINVOKE.IlluminationOptionsType_isset_Description(swigCPtr);
    return ret;
  }

  public void unset_Description() {
    CxFModulePINVOKE.IlluminationOptionsType_unset_Description(swigCPtr);
  }

  public IlluminationOptionsType.elmx_chosen getchosen() {
    // Cast straight from the native int, so values beyond 3 give unnamed enum values.
    IlluminationOptionsType.elmx_chosen ret = (IlluminationOptionsType.elmx_chosen)CxFModulePINVOKE.IlluminationOptionsType_getchosen(swigCPtr);
    return ret;
  }

  public Illuminant get_Illuminant() {
    // Ownership is false, so this wrapper points at native memory it does not own, and its Dispose
    // will not delete it.
    Illuminant ret = new Illuminant(CxFModulePINVOKE.IlluminationOptionsType_get_Illuminant__SWIG_0(swigCPtr), false);
    return ret;
  }

  public Illuminant assign_Illuminant(Illuminant av_assign) {
    // av_assign is passed as its native pointer, or as zero when null; the returned wrapper is
    // again non-owning, and a queued native exception is thrown before it is returned.
    Illuminant ret = new Illuminant(CxFModulePINVOKE.IlluminationOptionsType_assign_Illuminant(swigCPtr, Illuminant.getCPtr(av_assign)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public WhitePointChromaticity get_WhitePointChromaticity() {
    // Like get_Illuminant, this creates the WhitePointChromaticity wrapper with ownership false.
    WhitePointChromaticity ret = new WhitePointChromaticity(CxFModulePINVOKE.IlluminationOptionsType_get_WhitePointChromaticity__SWIG_0(swigCPtr), false);
    return ret;
  }

  public WhitePointChromaticity assign_WhitePointChromaticity(WhitePointChromaticity av_assign) {
    WhitePointChromaticity ret = new WhitePointChromaticity(CxFModulePINVOKE.IlluminationOptionsType_assign_WhitePointChromaticity(swigCPtr, WhitePointChromaticity.getCPtr(av_assign)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint get_ColorTemperature() {
    // The value comes back as an unsigned int straight from native code; set_ColorTemperature
    // returns elmx_error and, unlike the string and object setters, does not check for a queued
    // exception.
    uint ret = CxFModulePINVOKE.IlluminationOptionsType_get_ColorTemperature(swigCPtr);
    return ret;
  }

  public elmx_error set_ColorTemperature(uint av_ColorTemperature) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.IlluminationOptionsType_set_ColorTemperature(swigCPtr, av_ColorTemperature);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.IlluminationOptionsType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.IlluminationOptionsType_reset(swigCPtr);
  }

}

}

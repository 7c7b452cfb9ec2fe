/*
 * Wraps a native illuminant record that names either a standard illuminant or a custom one. The
 * setting can be read or written as text through get_Illuminant and set_Illuminant, or as
 * Eenum_Illuminant through getenum_Illuminant and setenum_Illuminant. CustomName is a text field
 * with isset and unset calls. The wrapper owns its native object only when created with cMemoryOwn
 * true, as both public constructors do.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class Illuminant : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose must delete the native object; IlluminationOptionsType.get_Illuminant
  /// creates Illuminant wrappers with this set to false.
  /// </summary>
  protected bool swigCMemOwn;

  internal Illuminant(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Illuminant obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Illuminant() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Clearing the flag before deleting means a repeated Dispose finds nothing to free.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_Illuminant(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Ordinals cross the native boundary as ints: unknown is 0, D65 is 6 and Custom is 15.
  /// </summary>
  public enum Eenum_Illuminant {
    EIlluminant_unknown,
    EIlluminant__Illuminant_A,
    EIlluminant__Illuminant_B,
    EIlluminant__Illuminant_C,
    EIlluminant__Illuminant_D50,
    EIlluminant__Illuminant_D55,
    EIlluminant__Illuminant_D65,
    EIlluminant__Illuminant_D75,
    EIlluminant__Illuminant_E,
    EIlluminant__Illuminant_F2,
    EIlluminant__Illuminant_F3,
    EIlluminant__Illuminant_F7,
    EIlluminant__Illuminant_F11,
    EIlluminant__Illuminant_F12,
    EIlluminant__Illuminant_9300,
    EIlluminant__Illuminant_Custom
  }

  public Illuminant() : this(CxFModulePINVOKE.new_Illuminant__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies ar_rhs through native code, with a null ar_rhs sent as a zero pointer; an exception
  /// queued by the native copy is thrown after construction.
  /// </summary>
  public Illuminant(Illuminant ar_rhs) : this(CxFModulePINVOKE.new_Illuminant__SWIG_1(Illuminant.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(Illuminant ar_rhs) {
    CxFModulePINVOKE.Illuminant_swap(swigCPtr, Illuminant.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_CustomName() {
    IntPtr cPtr = CxFModulePINVOKE.Illuminant_get_CustomName(swigCPtr);
    // The BSTR is owned here, so it is copied to a managed string before being freed.
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_CustomName(string av_CustomName) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Illuminant_set_CustomName(swigCPtr, av_CustomName);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_CustomName() {
    bool ret = CxFModulePINVOKE.Illuminant_isset_CustomName(swigCPtr);
    return ret;
  }

  public void unset_CustomName() {
    CxFModulePINVOKE.Illuminant_unset_CustomName(swigCPtr);
  }

  public string get_Illuminant() {
    IntPtr cPtr = CxFModulePINVOKE.Illuminant_get_Illuminant(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_Illuminant(string av_Illuminant) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Illuminant_set_Illuminant(swigCPtr, av_Illuminant);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Illuminant.Eenum_Illuminant getenum_Illuminant() {
    // A native int outside 0 to 15 is cast without checking and yields an unnamed enum value.
    Illuminant.Eenum_Illuminant ret = (Illuminant.Eenum_Illuminant)CxFModulePINVOKE.Illuminant_getenum_Illuminant(swigCPtr);
    return ret;
  }

  public bool setenum_Illuminant(Illuminant.Eenum_Illuminant a_set) {
    bool ret = CxFModulePINVOKE.Illuminant_setenum_Illuminant(swigCPtr, (int)a_set);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.Illuminant_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.Illuminant_reset(swigCPtr);
  }

}

}

/*
 * Wraps a native spectrum description that has no managed base class and declares the ownership
 * flag itself. It exposes a custom type name that can be set, tested and removed, and a spectrum
 * type readable either as a string or as the Eenum_SpectrumType enumeration. String getters
 * receive BSTRs, copy them and free them. Calls go through swigCPtr until Dispose zeroes it.
 */
namespace com.privilio.v2 {
public class SpectrumType : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; protected so derived Dispose overrides
  /// can clear it before calling this one.
  /// </summary>
  protected bool swigCMemOwn;

  internal SpectrumType(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SpectrumType obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~SpectrumType() {
    Dispose();
  }

  /// <summary>
  /// Virtual so a derived wrapper can free its own pointer first and then call this method.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_SpectrumType(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      // Called after the handle is zeroed, so the finalizer will not run Dispose a second time.
      global::System.GC.SuppressFinalize(this);
    }
  }

  public SpectrumType() : this(CxFModulePINVOKE.new_SpectrumType__SWIG_0(), true) {
  }

  public SpectrumType(SpectrumType ar_rhs) : this(CxFModulePINVOKE.new_SpectrumType__SWIG_1(SpectrumType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }
  public void swap(SpectrumType ar_rhs) {
    CxFModulePINVOKE.SpectrumType_swap(swigCPtr, SpectrumType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_CustomTypeName() {
    System.IntPtr ret_ptr = CxFModulePINVOKE.SpectrumType_get_CustomTypeName(swigCPtr);
    // The BSTR is owned here: copied into a managed string, then freed.
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ret_ptr);
    System.Runtime.InteropServices.Marshal.FreeBSTR(ret_ptr);
    return ret;
  }

  public elmx_error set_CustomTypeName(string a) {
    // A pending native exception from the string setter is rethrown before the error code is
    // returned.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SpectrumType_set_CustomTypeName(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_CustomTypeName() {
    bool ret = CxFModulePINVOKE.SpectrumType_isset_CustomTypeName(swigCPtr);
    return ret;
  }

  public void unset_CustomTypeName() {
    CxFModulePINVOKE.SpectrumType_unset_CustomTypeName(swigCPtr);
  }

  public string get_SpectrumType() {
    System.IntPtr ret_ptr = CxFModulePINVOKE.SpectrumType_get_SpectrumType(swigCPtr);
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ret_ptr);
    System.Runtime.InteropServices.Marshal.FreeBSTR(ret_ptr);
    return ret;
  }

  public elmx_error set_SpectrumType(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SpectrumType_set_SpectrumType(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SpectrumType.Eenum_SpectrumType getenum_SpectrumType() {
    // The native int is cast straight to the enum; a value outside the listed members still
    // converts without error.
    SpectrumType.Eenum_SpectrumType ret = (SpectrumType.Eenum_SpectrumType)CxFModulePINVOKE.SpectrumType_getenum_SpectrumType(swigCPtr);
    return ret;
  }

  public bool setenum_SpectrumType(SpectrumType.Eenum_SpectrumType a_set) {
    // The enum is sent as its int value; the bool carries the native result unchanged.
    bool ret = CxFModulePINVOKE.SpectrumType_setenum_SpectrumType(swigCPtr, (int)a_set);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.SpectrumType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.SpectrumType_reset(swigCPtr);
  }

/// <summary>
/// Values must match the native enumeration because both directions convert by plain int cast; 0 is
/// the unknown case.
/// </summary>
public enum Eenum_SpectrumType {
    ESpectrumType_unknown = 0,
    ESpectrumType__Spectrum_Reflectance = 1,
    ESpectrumType__Spectrum_Transmittance = 2,
    ESpectrumType__Spectrum_TotalTransmittance = 3,
    ESpectrumType__Spectrum_Custom = 4
  }

}

}

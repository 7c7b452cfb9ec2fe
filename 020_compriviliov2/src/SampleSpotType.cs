/*
 * Wraps a native SampleSpotType as a subtype of the SampleType wrapper, and keeps two handles. The
 * base class holds the pointer converted by SampleSpotTypeUpcast, and this class holds the
 * original pointer. Methods of this type use the original handle, while inherited SampleType
 * methods use the base handle. Ownership lives in the inherited swigCMemOwn flag. Dispose here
 * deletes through the derived destructor and clears the flag before it calls base.Dispose, which
 * then only zeroes its own handle.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;

public class SampleSpotType : SampleType {
  private HandleRef swigCPtr;

  internal SampleSpotType( IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.SampleSpotTypeUpcast(cPtr), cMemoryOwn) {
    // The base constructor runs first with the upcast pointer and the ownership flag, and only
    // then is the original pointer stored here.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal new static HandleRef getCPtr(SampleSpotType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SampleSpotType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_SampleSpotType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      // This runs after the flag is cleared. For an owned object the native delete happens once,
      // through delete_SampleSpotType, and the base only resets its handle.
      base.Dispose();
    }
  }

  public SampleSpotType() : this(CxFModulePINVOKE.new_SampleSpotType__SWIG_0(), true) {
  }
 
  public SampleSpotType(SampleSpotType ar_rhs) : this(CxFModulePINVOKE.new_SampleSpotType__SWIG_1(SampleSpotType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returned as SampleType but backed by a SampleSpotType that this wrapper owns.
  /// </summary>
  public override SampleType clone() {
    IntPtr cPtr = CxFModulePINVOKE.SampleSpotType_clone(swigCPtr);
    SampleSpotType ret = (cPtr == IntPtr.Zero) ? null : new SampleSpotType(cPtr, true);
    return ret;
  }

  public void swap(SampleSpotType ar_rhs) {
    CxFModulePINVOKE.SampleSpotType_swap(swigCPtr, SampleSpotType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Not tied to an instance, because neither accessor passes a handle. The getter reads ANSI text
  /// and frees nothing, unlike the BSTR getters.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.SampleSpotType_id_set(value);
    } 
    get {
      IntPtr ptr = CxFModulePINVOKE.SampleSpotType_id_get();
      return Marshal.PtrToStringAnsi(ptr);
    } 
  }

  public override string getid() {
    IntPtr ptr = CxFModulePINVOKE.SampleSpotType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(ptr);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.SampleSpotType_has_id(swigCPtr, a_id);
    return ret;
  }

  public Specification get_Specification() {
    // The wrapper is built with ownership false, so disposing it does not delete the native
    // Specification.
    Specification ret = new Specification(CxFModulePINVOKE.SampleSpotType_get_Specification__SWIG_0(swigCPtr), false);
    return ret;
  }

  public Specification assign_Specification(Specification a) {
    // A null argument is passed as a zero handle. Any native error is rethrown only after the
    // result has been wrapped.
    Specification ret = new Specification(CxFModulePINVOKE.SampleSpotType_assign_Specification(swigCPtr, Specification.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.SampleSpotType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.SampleSpotType_reset(swigCPtr);
  }

}

}

/*
 * Wraps a native SubstrateFilmType under the SubstrateType wrapper. The upcast pointer is kept in
 * the base, and the original pointer is kept here for this class's own calls. When the object is
 * owned, Dispose deletes it through delete_SubstrateFilmType and clears the shared ownership flag.
 * It then lets the base reset its handle without a second delete. The fields follow the
 * get/set/isset/unset pattern: FilmWeight is a plain double, and FilmType is a string returned as
 * a BSTR.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;

public class SubstrateFilmType : SubstrateType {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base is built first with the upcast pointer and the same ownership flag. This class then
  /// stores the original pointer for its own native calls.
  /// </summary>
  internal SubstrateFilmType( IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.SubstrateFilmTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal new static HandleRef getCPtr(SubstrateFilmType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SubstrateFilmType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // The flag is inherited from the base, and clearing it here stops base.Dispose from deleting
      // the object a second time.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_SubstrateFilmType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public SubstrateFilmType() : this(CxFModulePINVOKE.new_SubstrateFilmType__SWIG_0(), true) {
  }
 
  public SubstrateFilmType(SubstrateFilmType ar_rhs) : this(CxFModulePINVOKE.new_SubstrateFilmType__SWIG_1(SubstrateFilmType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Clone result is wrapped with ownership; a null native pointer yields null.
  /// </summary>
  public override SubstrateType clone() {
    IntPtr cPtr = CxFModulePINVOKE.SubstrateFilmType_clone(swigCPtr);
    SubstrateFilmType ret = (cPtr == IntPtr.Zero) ? null : new SubstrateFilmType(cPtr, true);
    return ret;
  }

  public void swap(SubstrateFilmType ar_rhs) {
    CxFModulePINVOKE.SubstrateFilmType_swap(swigCPtr, SubstrateFilmType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Not tied to any instance, and the getter reads ANSI text without freeing it.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.SubstrateFilmType_id_set(value);
    } 
    get {
      IntPtr ptr = CxFModulePINVOKE.SubstrateFilmType_id_get();
      return Marshal.PtrToStringAnsi(ptr);
    } 
  }

  public override string getid() {
    IntPtr ptr = CxFModulePINVOKE.SubstrateFilmType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(ptr);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.SubstrateFilmType_has_id(swigCPtr, a_id);
    return ret;
  }

  public double get_FilmWeight() {
    double ret = CxFModulePINVOKE.SubstrateFilmType_get_FilmWeight(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Unlike set_FilmType, this method checks no pending exception, so its outcome shows only in the
  /// returned elmx_error.
  /// </summary>
  public elmx_error set_FilmWeight(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateFilmType_set_FilmWeight(swigCPtr, a);
    return ret;
  }

  public bool isset_FilmWeight() {
    bool ret = CxFModulePINVOKE.SubstrateFilmType_isset_FilmWeight(swigCPtr);
    return ret;
  }

  public void unset_FilmWeight() {
    CxFModulePINVOKE.SubstrateFilmType_unset_FilmWeight(swigCPtr);
  }

  public string get_FilmType() {
    // The BSTR from native code is copied and freed here, so the caller gets only a managed
    // string.
    IntPtr ptr = CxFModulePINVOKE.SubstrateFilmType_get_FilmType(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_FilmType(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateFilmType_set_FilmType(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_FilmType() {
    bool ret = CxFModulePINVOKE.SubstrateFilmType_isset_FilmType(swigCPtr);
    return ret;
  }

  public void unset_FilmType() {
    CxFModulePINVOKE.SubstrateFilmType_unset_FilmType(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.SubstrateFilmType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.SubstrateFilmType_reset(swigCPtr);
  }

}

}

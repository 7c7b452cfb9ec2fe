/*
 * Wraps a native SubstrateMetalType under the SubstrateType wrapper. It passes the base a pointer
 * converted by SubstrateMetalTypeUpcast and keeps the original pointer for its own calls.
 * Ownership is the inherited swigCMemOwn flag. Dispose deletes through delete_SubstrateMetalType
 * when it is set, clears it, and then calls base.Dispose, which only resets the base handle.
 * MetalWeight is a double field and MetalType a BSTR-returned string, both with
 * get/set/isset/unset.
 */
namespace com.privilio.v2 {
using System;
using System.Runtime.InteropServices;

public class SubstrateMetalType : SubstrateType {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor receives the upcast pointer and the ownership flag. Only after it has run
  /// is the original pointer stored here.
  /// </summary>
  internal SubstrateMetalType( IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.SubstrateMetalTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal new static HandleRef getCPtr(SubstrateMetalType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SubstrateMetalType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_SubstrateMetalType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      // Called last, after the flag is cleared. An owned object is deleted once, through the metal
      // destructor, and the base only zeroes its handle.
      base.Dispose();
    }
  }

  public SubstrateMetalType() : this(CxFModulePINVOKE.new_SubstrateMetalType__SWIG_0(), true) {
  }
 
  public SubstrateMetalType(SubstrateMetalType ar_rhs) : this(CxFModulePINVOKE.new_SubstrateMetalType__SWIG_1(SubstrateMetalType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper owns its native object, so disposing it frees that memory.
  /// </summary>
  public override SubstrateType clone() {
    IntPtr cPtr = CxFModulePINVOKE.SubstrateMetalType_clone(swigCPtr);
    SubstrateMetalType ret = (cPtr == IntPtr.Zero) ? null : new SubstrateMetalType(cPtr, true);
    return ret;
  }

  public void swap(SubstrateMetalType ar_rhs) {
    CxFModulePINVOKE.SubstrateMetalType_swap(swigCPtr, SubstrateMetalType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static string id {
    set {
      CxFModulePINVOKE.SubstrateMetalType_id_set(value);
    } 
    get {
      IntPtr ptr = CxFModulePINVOKE.SubstrateMetalType_id_get();
      return Marshal.PtrToStringAnsi(ptr);
    } 
  }

  /// <summary>
  /// Overrides the virtual base method, so a SubstrateType reference to this object returns the
  /// metal id through the derived handle.
  /// </summary>
  public override string getid() {
    IntPtr ptr = CxFModulePINVOKE.SubstrateMetalType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(ptr);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.SubstrateMetalType_has_id(swigCPtr, a_id);
    return ret;
  }

  public double get_MetalWeight() {
    double ret = CxFModulePINVOKE.SubstrateMetalType_get_MetalWeight(swigCPtr);
    return ret;
  }

  /// <summary>
  /// No pending exception is checked here, unlike set_MetalType, so the outcome comes back only as
  /// the elmx_error value.
  /// </summary>
  public elmx_error set_MetalWeight(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateMetalType_set_MetalWeight(swigCPtr, a);
    return ret;
  }

  public bool isset_MetalWeight() {
    bool ret = CxFModulePINVOKE.SubstrateMetalType_isset_MetalWeight(swigCPtr);
    return ret;
  }

  public void unset_MetalWeight() {
    CxFModulePINVOKE.SubstrateMetalType_unset_MetalWeight(swigCPtr);
  }

  public string get_MetalType() {
    IntPtr ptr = CxFModulePINVOKE.SubstrateMetalType_get_MetalType(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    // Frees the BSTR that the native getter returned, after it has been copied into ret.
    Marshal.FreeBSTR(ptr);
    return ret;
  }

  public elmx_error set_MetalType(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateMetalType_set_MetalType(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_MetalType() {
    bool ret = CxFModulePINVOKE.SubstrateMetalType_isset_MetalType(swigCPtr);
    return ret;
  }

  public void unset_MetalType() {
    CxFModulePINVOKE.SubstrateMetalType_unset_MetalType(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.SubstrateMetalType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.SubstrateMetalType_reset(swigCPtr);
  }

}

}

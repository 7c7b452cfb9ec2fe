/*
 * Adds textile data to a substrate: a weight held as a double and a textile type held as a string,
 * both optional. Each has get, set, isset and unset calls that forward this wrapper's handle to
 * CxFModulePINVOKE. Setters return the native status as elmx_error, and set_TextileType also
 * rethrows any pending native exception because it passes a string.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class SubstrateTextileType : SubstrateType {
  private HandleRef swigCPtr;

  /// <summary>
  /// SubstrateType members called through the base class use the upcast pointer, and the textile
  /// members use the original one kept here.
  /// </summary>
  internal SubstrateTextileType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.SubstrateTextileTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SubstrateTextileType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SubstrateTextileType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Only a wrapper that owns its object and still holds a handle deletes it; clearing the
      // shared flag first means base.Dispose frees nothing more.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_SubstrateTextileType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public SubstrateTextileType() : this(CxFModulePINVOKE.new_SubstrateTextileType__SWIG_0(), true) {
  }

  public SubstrateTextileType(SubstrateTextileType ar_rhs) : this(CxFModulePINVOKE.new_SubstrateTextileType__SWIG_1(SubstrateTextileType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the base type, so cast the result to reach the textile members; the returned wrapper
  /// owns its native object.
  /// </summary>
  public override SubstrateType clone() {
    IntPtr cPtr = CxFModulePINVOKE.SubstrateTextileType_clone(swigCPtr);
    SubstrateTextileType ret = (cPtr == IntPtr.Zero) ? null : new SubstrateTextileType(cPtr, true);
    return ret;
  }

  public void swap(SubstrateTextileType ar_rhs) {
    CxFModulePINVOKE.SubstrateTextileType_swap(swigCPtr, SubstrateTextileType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so it takes no handle; the getter reads an ANSI string from native memory without
  /// freeing it.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.SubstrateTextileType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.SubstrateTextileType_id_get();
      return Marshal.PtrToStringAnsi(cPtr);
    } 
  }

  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.SubstrateTextileType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(cPtr);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.SubstrateTextileType_has_id(swigCPtr, a_id);
    return ret;
  }

  public double get_TextileWeight() {
    double ret = CxFModulePINVOKE.SubstrateTextileType_get_TextileWeight(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The result of the native setter comes back as an elmx_error code; isset_TextileWeight can be
  /// used afterwards to see whether a weight is stored.
  /// </summary>
  public elmx_error set_TextileWeight(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateTextileType_set_TextileWeight(swigCPtr, a);
    return ret;
  }

  public bool isset_TextileWeight() {
    bool ret = CxFModulePINVOKE.SubstrateTextileType_isset_TextileWeight(swigCPtr);
    return ret;
  }

  public void unset_TextileWeight() {
    CxFModulePINVOKE.SubstrateTextileType_unset_TextileWeight(swigCPtr);
  }

  public string get_TextileType() {
    IntPtr cPtr = CxFModulePINVOKE.SubstrateTextileType_get_TextileType(swigCPtr);
    // The returned BSTR is copied into a managed string and freed right away, so the caller has
    // nothing to release.
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_TextileType(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateTextileType_set_TextileType(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_TextileType() {
    bool ret = CxFModulePINVOKE.SubstrateTextileType_isset_TextileType(swigCPtr);
    return ret;
  }

  public void unset_TextileType() {
    CxFModulePINVOKE.SubstrateTextileType_unset_TextileType(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.SubstrateTextileType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.SubstrateTextileType_reset(swigCPtr);
  }

}

}

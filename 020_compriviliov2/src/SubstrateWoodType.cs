/*
 * Gives access to a native substrate record's WoodWeight (double) and WoodType (string) fields
 * through CxFModulePINVOKE, each with get, set, isset and unset calls. Setters return the native
 * elmx_error, and only the string setter also rethrows a pending native exception. clone, swap and
 * the copy constructor create or exchange whole native records, while is_occurs_ok and reset act
 * on the whole record.
 */
namespace com.privilio.v2 {
	using System;
	using System.Runtime.InteropServices;

public class SubstrateWoodType : SubstrateType {
  private HandleRef swigCPtr;

  internal SubstrateWoodType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.SubstrateWoodTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SubstrateWoodType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SubstrateWoodType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Deletion happens only for an owned wrapper, and resetting swigCMemOwn first prevents a
      // second delete on a repeated Dispose.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_SubstrateWoodType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public SubstrateWoodType() : this(CxFModulePINVOKE.new_SubstrateWoodType__SWIG_0(), true) {
  }

  public  SubstrateWoodType(SubstrateWoodType ar_rhs) : this(CxFModulePINVOKE.new_SubstrateWoodType__SWIG_1(SubstrateWoodType.getCPtr(ar_rhs)), true) {
    // An exception left pending by the native copy, e.g. one caused by the zero handle a null
    // ar_rhs becomes, is thrown here.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The clone wrapper has ownership, so disposing it frees the native clone; zero gives
  /// null.
  /// </summary>
  public override SubstrateType clone() {
    IntPtr cPtr = CxFModulePINVOKE.SubstrateWoodType_clone(swigCPtr);
    SubstrateWoodType ret = (cPtr == IntPtr.Zero) ? null : new SubstrateWoodType(cPtr, true);
    return ret;
  }

  public void swap(SubstrateWoodType ar_rhs) {
    // Swaps native contents with ar_rhs, then rethrows any exception the native swap left pending.
    CxFModulePINVOKE.SubstrateWoodType_swap(swigCPtr, SubstrateWoodType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Class-wide rather than per instance, since neither accessor passes swigCPtr.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.SubstrateWoodType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.SubstrateWoodType_id_get();
      return Marshal.PtrToStringAnsi(cPtr);
    } 
  }

  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.SubstrateWoodType_getid(swigCPtr);
    // The ANSI string is copied, and the native buffer is not freed here.
    return Marshal.PtrToStringAnsi(cPtr);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.SubstrateWoodType_has_id(swigCPtr, a_id);
    return ret;
  }

  public double get_WoodWeight() {
    double ret = CxFModulePINVOKE.SubstrateWoodType_get_WoodWeight(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Without a pending-exception check, a failure is seen only in the returned elmx_error.
  /// </summary>
  public elmx_error set_WoodWeight(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateWoodType_set_WoodWeight(swigCPtr, a);
    return ret;
  }

  public bool isset_WoodWeight() {
    bool ret = CxFModulePINVOKE.SubstrateWoodType_isset_WoodWeight(swigCPtr);
    return ret;
  }

  public void unset_WoodWeight() {
    CxFModulePINVOKE.SubstrateWoodType_unset_WoodWeight(swigCPtr);
  }

  public string get_WoodType() {
    IntPtr cPtr = CxFModulePINVOKE.SubstrateWoodType_get_WoodType(swigCPtr);
    System.String ret;
    // The BSTR is copied to a managed string and then freed, so each call releases its own buffer.
    ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_WoodType(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateWoodType_set_WoodType(swigCPtr, a);
    // Unlike the numeric setter, this one rethrows an exception the native call left pending.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_WoodType() {
    bool ret = CxFModulePINVOKE.SubstrateWoodType_isset_WoodType(swigCPtr);
    return ret;
  }

  public void unset_WoodType() {
    CxFModulePINVOKE.SubstrateWoodType_unset_WoodType(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.SubstrateWoodType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.SubstrateWoodType_reset(swigCPtr);
  }

}

}

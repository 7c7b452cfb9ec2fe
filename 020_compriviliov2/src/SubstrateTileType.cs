/*
 * Gives access to a native substrate record's TileWeight (double) and TileType (string) fields
 * through CxFModulePINVOKE, each with get, set, isset and unset calls. Setters return the native
 * elmx_error, and only the string setter also checks for a pending native exception. clone, swap
 * and the copy constructor create or exchange whole native records, while is_occurs_ok and reset
 * act on the record as a whole.
 */
namespace com.privilio.v2 {
	using System;
	using System.Runtime.InteropServices;

public class SubstrateTileType : SubstrateType {
  private HandleRef swigCPtr;

  internal SubstrateTileType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.SubstrateTileTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SubstrateTileType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SubstrateTileType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Only owned wrappers delete, and clearing swigCMemOwn first makes a repeated Dispose skip
      // the delete.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_SubstrateTileType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public SubstrateTileType() : this(CxFModulePINVOKE.new_SubstrateTileType__SWIG_0(), true) {
  }

  public  SubstrateTileType(SubstrateTileType ar_rhs) : this(CxFModulePINVOKE.new_SubstrateTileType__SWIG_1(SubstrateTileType.getCPtr(ar_rhs)), true) {
    // Any exception the native copy leaves pending, including one raised for the zero handle a
    // null ar_rhs becomes, is thrown here.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returned with ownership, so disposing it frees the native clone; a zero pointer gives
  /// null.
  /// </summary>
  public override SubstrateType clone() {
    IntPtr cPtr = CxFModulePINVOKE.SubstrateTileType_clone(swigCPtr);
    SubstrateTileType ret = (cPtr == IntPtr.Zero) ? null : new SubstrateTileType(cPtr, true);
    return ret;
  }

  public void swap(SubstrateTileType ar_rhs) {
    CxFModulePINVOKE.SubstrateTileType_swap(swigCPtr, SubstrateTileType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Shared by the class, since neither accessor touches swigCPtr.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.SubstrateTileType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.SubstrateTileType_id_get();
      return Marshal.PtrToStringAnsi(cPtr);
    } 
  }

  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.SubstrateTileType_getid(swigCPtr);
    // The ANSI string is copied, and the native buffer is not freed here.
    return Marshal.PtrToStringAnsi(cPtr);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.SubstrateTileType_has_id(swigCPtr, a_id);
    return ret;
  }

  public double get_TileWeight() {
    double ret = CxFModulePINVOKE.SubstrateTileType_get_TileWeight(swigCPtr);
    return ret;
  }

  /// <summary>
  /// No pending-exception check follows, so only the returned elmx_error reports a failure.
  /// </summary>
  public elmx_error set_TileWeight(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateTileType_set_TileWeight(swigCPtr, a);
    return ret;
  }

  public bool isset_TileWeight() {
    bool ret = CxFModulePINVOKE.SubstrateTileType_isset_TileWeight(swigCPtr);
    return ret;
  }

  public void unset_TileWeight() {
    CxFModulePINVOKE.SubstrateTileType_unset_TileWeight(swigCPtr);
  }

  public string get_TileType() {
    IntPtr cPtr = CxFModulePINVOKE.SubstrateTileType_get_TileType(swigCPtr);
    System.String ret;
    // Copies the BSTR into a managed string, then frees it, so each call releases its own buffer.
    ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_TileType(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateTileType_set_TileType(swigCPtr, a);
    // The string setter, unlike the numeric one, rethrows an exception the native call left
    // pending.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_TileType() {
    bool ret = CxFModulePINVOKE.SubstrateTileType_isset_TileType(swigCPtr);
    return ret;
  }

  public void unset_TileType() {
    CxFModulePINVOKE.SubstrateTileType_unset_TileType(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.SubstrateTileType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.SubstrateTileType_reset(swigCPtr);
  }

}

}

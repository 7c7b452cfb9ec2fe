/*
 * Wraps a native paper substrate record with two optional fields, a numeric thickness and a text
 * paper type, each with get, set, isset and unset calls. Every member passes this wrapper's handle
 * to a CxFModulePINVOKE entry point. Text comes back as a BSTR that is copied to a managed string
 * and freed. Constructors and clone produce owning wrappers whose Dispose deletes the native
 * object, and the static id reads or writes one native value shared by all instances.
 */
namespace com {
namespace privilio {
namespace v2 {

using System;
using System.Runtime.InteropServices;

public class SubstratePaperType : SubstrateType {
  private HandleRef swigCPtr;

  internal SubstratePaperType(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.SubstratePaperTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SubstratePaperType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SubstratePaperType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Ownership is dropped before the native delete and the handle is zeroed after it, so
      // base.Dispose then runs with swigCMemOwn already false.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_SubstratePaperType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public SubstratePaperType() : this(CxFModulePINVOKE.new_SubstratePaperType__SWIG_0(), true) {
  }

  /// <summary>
  /// The copy is made on the native side from ar_rhs's pointer, or from zero when ar_rhs is null,
  /// and the new wrapper owns it.
  /// </summary>
  public SubstratePaperType(SubstratePaperType ar_rhs) : this(CxFModulePINVOKE.new_SubstratePaperType__SWIG_1(SubstratePaperType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an owning wrapper, or null when the native pointer is zero.
  /// </summary>
  public override SubstrateType clone() {
    IntPtr cPtr = CxFModulePINVOKE.SubstratePaperType_clone(swigCPtr);
    // The return type is SubstrateType, so a cast is needed to reach the paper fields.
    SubstratePaperType ret = (cPtr == IntPtr.Zero) ? null : new SubstratePaperType(cPtr, true);
    return ret;
  }

  public void swap(SubstratePaperType ar_rhs) {
    CxFModulePINVOKE.SubstratePaperType_swap(swigCPtr, SubstratePaperType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static string id {
    set {
      CxFModulePINVOKE.SubstratePaperType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.SubstratePaperType_id_get();
      return Marshal.PtrToStringAnsi(cPtr);
    } 
  }

  public override string getid() {
    IntPtr cPtr = CxFModulePINVOKE.SubstratePaperType_getid(swigCPtr);
    return Marshal.PtrToStringAnsi(cPtr);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.SubstratePaperType_has_id(swigCPtr, a_id);
    return ret;
  }

  public double get_PaperThickness() {
    double ret = CxFModulePINVOKE.SubstratePaperType_get_PaperThickness(swigCPtr);
    return ret;
  }

  public elmx_error set_PaperThickness(double a) {
    // Returns the native elmx_error without checking for a pending native exception, unlike
    // set_PaperType.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstratePaperType_set_PaperThickness(swigCPtr, a);
    return ret;
  }

  public bool isset_PaperThickness() {
    bool ret = CxFModulePINVOKE.SubstratePaperType_isset_PaperThickness(swigCPtr);
    return ret;
  }

  public void unset_PaperThickness() {
    CxFModulePINVOKE.SubstratePaperType_unset_PaperThickness(swigCPtr);
  }

  public string get_PaperType() {
    IntPtr tmp= CxFModulePINVOKE.SubstratePaperType_get_PaperType(swigCPtr);
    // The BSTR returned by native code is copied and then freed by this wrapper.
    string ret = Marshal.PtrToStringBSTR(tmp);
    Marshal.FreeBSTR(tmp);;return ret;
  }

  public elmx_error set_PaperType(string a) {
    // Any exception the native setter left pending is rethrown before the status code is returned.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstratePaperType_set_PaperType(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_PaperType() {
    bool ret = CxFModulePINVOKE.SubstratePaperType_isset_PaperType(swigCPtr);
    return ret;
  }

  public void unset_PaperType() {
    CxFModulePINVOKE.SubstratePaperType_unset_PaperType(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.SubstratePaperType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.SubstratePaperType_reset(swigCPtr);
  }

}

}
}
}

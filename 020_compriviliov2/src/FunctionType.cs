/*
 * Base wrapper for the native function type, holding a handle and the ownership flag that every
 * derived wrapper shares. It manages native lifetime, copying, cloning and swapping, builds
 * instances from a namespace id and a local name, and exposes a list of custom attributes and an
 * optional Result value. Derived classes override clone, getid and has_id. Their Dispose methods
 * clear swigCMemOwn before chaining here, so only the most derived delete runs.
 */
namespace com.privilio.v2 {

using System;
using System.Runtime.InteropServices;

public class FunctionType : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so derived Dispose methods can clear it. It is true for wrappers made by the public
  /// constructors, the copy constructor and clone. It is false for factory results and attribute
  /// views.
  /// </summary>
  protected bool swigCMemOwn;

  internal FunctionType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FunctionType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FunctionType() {
    Dispose();
  }

  /// <summary>
  /// lock(this) serialises concurrent Dispose calls. The handle is reset whether or not anything
  /// was freed, so later method calls pass a zero handle to native code.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_FunctionType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public FunctionType() : this(CxFModulePINVOKE.new_FunctionType__SWIG_0(), true) {
  }

  public FunctionType(FunctionType ar_rhs) : this(CxFModulePINVOKE.new_FunctionType__SWIG_1(FunctionType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper owns the clone, so disposing it frees the native copy.
  /// </summary>
  public virtual FunctionType clone() {
    IntPtr cPtr = CxFModulePINVOKE.FunctionType_clone(swigCPtr);
    FunctionType ret = (cPtr == IntPtr.Zero) ? null : new FunctionType(cPtr, true);
    return ret;
  }

  public void swap(FunctionType ar_rhs) {
    CxFModulePINVOKE.FunctionType_swap(swigCPtr, FunctionType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static string id {
    set {
      CxFModulePINVOKE.FunctionType_id_set(value);
    } 
    get {
      IntPtr cPtr = CxFModulePINVOKE.FunctionType_id_get();
      string ret = Marshal.PtrToStringAnsi(cPtr);
      return ret;
    } 
  }

  public virtual string getid() {
    IntPtr cPtr = CxFModulePINVOKE.FunctionType_getid(swigCPtr);
    string ret = Marshal.PtrToStringAnsi(cPtr);
    return ret;
  }

  public virtual bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.FunctionType_has_id(swigCPtr, a_id);
    return ret;
  }

  /// <summary>
  /// The wrapper is built before the pending check and does not own the object, so disposing it
  /// never frees native memory. It is always a plain FunctionType, never a derived wrapper.
  /// </summary>
  public static FunctionType factory(int a_ns_id, string ar_local_name) {
    IntPtr cPtr = CxFModulePINVOKE.FunctionType_factory(a_ns_id, ar_local_name);
    FunctionType ret = (cPtr == IntPtr.Zero) ? null : new FunctionType(cPtr, false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CustomAttributeType get_CustomAttribute(uint a_index) {
    // There is no zero check: a wrapper is made for whatever pointer comes back. It is not owned,
    // so disposing it leaves the element in the list.
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.FunctionType_get_CustomAttribute__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_CustomAttribute() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionType_append_CustomAttribute(swigCPtr);
    return ret;
  }

  public CustomAttributeType back_CustomAttribute() {
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.FunctionType_back_CustomAttribute(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_CustomAttribute(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionType_insert_CustomAttribute(swigCPtr, a_index);
    return ret;
  }

  public void delete_CustomAttribute(uint a_index) {
    CxFModulePINVOKE.FunctionType_delete_CustomAttribute(swigCPtr, a_index);
  }

  public void clear_CustomAttribute() {
    CxFModulePINVOKE.FunctionType_clear_CustomAttribute(swigCPtr);
  }

  public CustomAttributeType assign_CustomAttribute(uint a_index, CustomAttributeType a) {
    // A null a is passed as a zero handle. Pending native errors are rethrown only after the
    // non-owning result wrapper is built.
    CustomAttributeType ret = new CustomAttributeType(CxFModulePINVOKE.FunctionType_assign_CustomAttribute(swigCPtr, a_index, CustomAttributeType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_CustomAttribute() {
    uint ret = CxFModulePINVOKE.FunctionType_size_CustomAttribute(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Pair this with isset_Result. The getter returns the native value as is and gives no sign of
  /// whether one was set.
  /// </summary>
  public double get_Result() {
    double ret = CxFModulePINVOKE.FunctionType_get_Result(swigCPtr);
    return ret;
  }

  public elmx_error set_Result(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.FunctionType_set_Result(swigCPtr, a);
    return ret;
  }

  public bool isset_Result() {
    bool ret = CxFModulePINVOKE.FunctionType_isset_Result(swigCPtr);
    return ret;
  }

  public void unset_Result() {
    CxFModulePINVOKE.FunctionType_unset_Result(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.FunctionType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.FunctionType_reset(swigCPtr);
  }

}

}

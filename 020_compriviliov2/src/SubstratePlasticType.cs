/*
 * Managed wrapper over a native plastic substrate record with an optional weight and an optional
 * plastic type string. Each optional field has a getter, a setter returning elmx_error, an isset
 * check and an unset call, all forwarded to the native module. clone returns an owning copy typed
 * as SubstrateType. The static id, getid and has_id expose the type's identifier.
 */
namespace com.privilio.v2;

public class SubstratePlasticType : SubstrateType {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer upcast to its own type, so base-level native calls receive a pointer
  /// of that type, while this level uses the raw pointer.
  /// </summary>
  internal SubstratePlasticType(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.SubstratePlasticTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SubstratePlasticType obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~SubstratePlasticType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // The ownership flag is inherited and shared, so clearing it before the delete stops
      // base.Dispose from deleting again.
      if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_SubstratePlasticType(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public SubstratePlasticType() : this(CxFModulePINVOKE.new_SubstratePlasticType__SWIG_0(), true) {
  }

  public SubstratePlasticType( SubstratePlasticType ar_rhs )
    : this( CxFModulePINVOKE.new_SubstratePlasticType__SWIG_1( SubstratePlasticType.getCPtr( ar_rhs ) ), true ) {
    if ( CxFModulePINVOKE.SWIGPendingException.Pending )
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Declared to return SubstrateType, so callers that need the plastic members must cast the
  /// result.
  /// </summary>
  public override SubstrateType clone() {
    global::System.IntPtr cPtr = CxFModulePINVOKE.SubstratePlasticType_clone(swigCPtr);
    // The clone is wrapped with ownership, so disposing the returned object frees it.
    SubstratePlasticType ret = (cPtr == global::System.IntPtr.Zero) ? null : new SubstratePlasticType(cPtr, true);
    return ret;
  }

  public void swap(SubstratePlasticType ar_rhs) {
    CxFModulePINVOKE.SubstratePlasticType_swap(swigCPtr, SubstratePlasticType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static value shared by all instances. The getter copies an ANSI string and does not free the
  /// native pointer.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.SubstratePlasticType_id_set(value);
    } 
    get {
      global::System.IntPtr ptr = CxFModulePINVOKE.SubstratePlasticType_id_get();
      return global::System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ptr); 
    } 
  }

  public override string getid() {
    global::System.IntPtr ptr = CxFModulePINVOKE.SubstratePlasticType_getid(swigCPtr);
    return global::System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ptr);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.SubstratePlasticType_has_id(swigCPtr, a_id);
    return ret;
  }

  public double get_PlasticWeight() {
    double ret = CxFModulePINVOKE.SubstratePlasticType_get_PlasticWeight(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns only the native status; unlike the string setter below, it checks for no pending
  /// exception.
  /// </summary>
  public elmx_error set_PlasticWeight(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstratePlasticType_set_PlasticWeight(swigCPtr, a);
    return ret;
  }

  public bool isset_PlasticWeight() {
    bool ret = CxFModulePINVOKE.SubstratePlasticType_isset_PlasticWeight(swigCPtr);
    return ret;
  }

  public void unset_PlasticWeight() {
    CxFModulePINVOKE.SubstratePlasticType_unset_PlasticWeight(swigCPtr);
  }

  /// <summary>
  /// The BSTR from the native call is copied and freed here, so the string does not depend on
  /// native memory.
  /// </summary>
  public string get_PlasticType() {
    global::System.IntPtr ptr = CxFModulePINVOKE.SubstratePlasticType_get_PlasticType(swigCPtr);
    string str = global::System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr);
    global::System.Runtime.InteropServices.Marshal.FreeBSTR(ptr);
    return str;
  }

  /// <summary>
  /// Returns a status code and rethrows any exception the native side left pending.
  /// </summary>
  public elmx_error set_PlasticType(string ap_data) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstratePlasticType_set_PlasticType(swigCPtr, ap_data);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_PlasticType() {
    bool ret = CxFModulePINVOKE.SubstratePlasticType_isset_PlasticType(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Clears the optional value natively; isset_PlasticType reports whether one is held.
  /// </summary>
  public void unset_PlasticType() {
    CxFModulePINVOKE.SubstratePlasticType_unset_PlasticType(swigCPtr);
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.SubstratePlasticType_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Forwards to the native reset only; the handle and ownership flag are untouched.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.SubstratePlasticType_reset(swigCPtr);
  }

}

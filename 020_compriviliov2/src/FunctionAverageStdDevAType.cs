/*
 * Gives managed code an owned or borrowed handle to a native FunctionAverageStdDevAType object,
 * treated as a FunctionType, covering creation, copying, cloning, swapping, type-id queries and
 * disposal. The internal constructor passes FunctionType the upcast pointer and keeps the derived
 * one in swigCPtr for the calls specific to this class. Disposal frees the native object only when
 * the shared ownership flag is set, then zeroes the handle and lets the base finish its own
 * cleanup.
 */
namespace com.privilio.v2 {
public class FunctionAverageStdDevAType : FunctionType {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal FunctionAverageStdDevAType(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.FunctionAverageStdDevATypeUpcast(cPtr), cMemoryOwn) {
    // Calls specific to this class use this pointer; the base works with the upcast one it was
    // given.
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(FunctionAverageStdDevAType obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~FunctionAverageStdDevAType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // The delete runs only for a non-zero, owned handle; a second call or a borrowed wrapper
      // finds the flag false and skips it.
      if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_FunctionAverageStdDevAType(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public FunctionAverageStdDevAType() : this(CxFModulePINVOKE.new_FunctionAverageStdDevAType__SWIG_0(), true) {
  }

  /// <summary>
  /// A null ar_rhs reaches the native copy as a zero handle; any exception the copy raised is
  /// rethrown here.
  /// </summary>
  public FunctionAverageStdDevAType(FunctionAverageStdDevAType ar_rhs) : this(CxFModulePINVOKE.new_FunctionAverageStdDevAType__SWIG_1(FunctionAverageStdDevAType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned clone owns its native object; a zero result becomes null rather than a
  /// wrapper over a zero handle.
  /// </summary>
  public override FunctionType clone() {
    global::System.IntPtr cPtr = CxFModulePINVOKE.FunctionAverageStdDevAType_clone(swigCPtr);
    FunctionAverageStdDevAType ret = (cPtr == global::System.IntPtr.Zero) ? null : new FunctionAverageStdDevAType(cPtr, true);
    return ret;
  }

  public void swap(FunctionAverageStdDevAType ar_rhs) {
    CxFModulePINVOKE.FunctionAverageStdDevAType_swap(swigCPtr, FunctionAverageStdDevAType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so it reads and writes one id for the whole type; the ANSI result is copied and its
  /// native memory left alone.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.FunctionAverageStdDevAType_id_set(value);
    } 
    get {
      System.IntPtr ret_ptr = CxFModulePINVOKE.FunctionAverageStdDevAType_id_get();
      string ret = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ret_ptr);
      return ret;
    } 
  }

  public override string getid() {
    System.IntPtr ret_ptr = CxFModulePINVOKE.FunctionAverageStdDevAType_getid(swigCPtr);
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ret_ptr);
    return ret;
  }

  /// <summary>
  /// Overrides the FunctionType member, so a check made through a FunctionType reference reaches
  /// this type's native comparison.
  /// </summary>
  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.FunctionAverageStdDevAType_has_id(swigCPtr, a_id);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.FunctionAverageStdDevAType_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Native reset only; the handle and ownership stay as they are.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.FunctionAverageStdDevAType_reset(swigCPtr);
  }

}

}

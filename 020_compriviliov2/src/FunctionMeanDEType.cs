/*
 * Wraps a native FunctionMeanDEType object as a FunctionType subtype, with the same lifecycle as
 * the other function wrappers: the base holds an upcast pointer, this class keeps the derived
 * pointer, and one shared flag decides ownership. Beyond creation, copying, cloning and swapping
 * it only answers type-id questions, checks occurrence rules and resets the native object.
 */
namespace com.privilio.v2 {
public class FunctionMeanDEType : FunctionType {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer together with the ownership flag; swigCPtr keeps the pointer
  /// as this type for the calls below.
  /// </summary>
  internal FunctionMeanDEType(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.FunctionMeanDETypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(FunctionMeanDEType obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~FunctionMeanDEType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Clearing ownership before the delete means a finalizer or a repeated call cannot free the
      // native object twice.
      if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_FunctionMeanDEType(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      // Under the lock and after the handle is zeroed, so a later finalizer cannot run Dispose
      // again.
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public FunctionMeanDEType() : this(CxFModulePINVOKE.new_FunctionMeanDEType__SWIG_0(), true) {
  }

  /// <summary>
  /// Native copy constructor; a pending exception it set is thrown only after the new wrapper
  /// exists.
  /// </summary>
  public FunctionMeanDEType(FunctionMeanDEType ar_rhs) : this(CxFModulePINVOKE.new_FunctionMeanDEType__SWIG_1(FunctionMeanDEType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The clone is wrapped with ownership, so this wrapper frees it; a zero pointer yields
  /// null.
  /// </summary>
  public override FunctionType clone() {
    global::System.IntPtr cPtr = CxFModulePINVOKE.FunctionMeanDEType_clone(swigCPtr);
    FunctionMeanDEType ret = (cPtr == global::System.IntPtr.Zero) ? null : new FunctionMeanDEType(cPtr, true);
    return ret;
  }

  public void swap(FunctionMeanDEType ar_rhs) {
    CxFModulePINVOKE.FunctionMeanDEType_swap(swigCPtr, FunctionMeanDEType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Type-wide id kept on the native side; the getter returns an ANSI copy and frees nothing.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.FunctionMeanDEType_id_set(value);
    } 
    get {
      System.IntPtr ret_ptr = CxFModulePINVOKE.FunctionMeanDEType_id_get();
      string ret = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ret_ptr);
      return ret;
    } 
  }

  public override string getid() {
    System.IntPtr ret_ptr = CxFModulePINVOKE.FunctionMeanDEType_getid(swigCPtr);
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ret_ptr);
    return ret;
  }

  /// <summary>
  /// a_id is passed as a string to the native comparison; the bool result comes straight back.
  /// </summary>
  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.FunctionMeanDEType_has_id(swigCPtr, a_id);
    return ret;
  }

  /// <summary>
  /// Answered entirely by the native check; no managed state is consulted.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.FunctionMeanDEType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.FunctionMeanDEType_reset(swigCPtr);
  }

}

}

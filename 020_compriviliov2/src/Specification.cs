/*
 * Managed wrapper over a native record with sample width and height values, which are read and set
 * as doubles through native calls. Dispose deletes the native object only when the wrapper owns
 * it, then zeroes the handle so later calls skip the delete.
 */
namespace com.privilio.v2;

public class Specification : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True for wrappers made by the public constructors; the internal constructor takes the value
  /// from its caller.
  /// </summary>
  protected bool swigCMemOwn;

  internal Specification(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Specification obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~Specification() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_Specification(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
    }
  }

  public Specification() : this(CxFModulePINVOKE.new_Specification__SWIG_0(), true) {
  }

  /// <summary>
  /// The copy is created natively from the argument's pointer, with a null argument passed as a
  /// zero handle. Copy errors are rethrown after construction.
  /// </summary>
  public Specification( Specification ar_rhs )
    : this( CxFModulePINVOKE.new_Specification__SWIG_1( Specification.getCPtr( ar_rhs ) ), true ) {
    if ( CxFModulePINVOKE.SWIGPendingException.Pending )
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(Specification ar_rhs) {
    CxFModulePINVOKE.Specification_swap(swigCPtr, Specification.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public double get_SampleWidth() {
    double ret = CxFModulePINVOKE.Specification_get_SampleWidth(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the native status code. No pending exception is checked, so failures surface only
  /// through that code.
  /// </summary>
  public elmx_error set_SampleWidth(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Specification_set_SampleWidth(swigCPtr, a);
    return ret;
  }

  public double get_SampleHeight() {
    double ret = CxFModulePINVOKE.Specification_get_SampleHeight(swigCPtr);
    return ret;
  }

  public elmx_error set_SampleHeight(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Specification_set_SampleHeight(swigCPtr, a);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.Specification_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.Specification_reset(swigCPtr);
  }

}

/*
 * Wraps a native Sample object as a SampleType subtype that adds only lifecycle handling: default
 * and copy construction, disposal and finalization. All other behaviour comes from SampleType
 * through the upcast pointer passed to it at construction.
 */
namespace com.privilio.v2 {
public class Sample : SampleType {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal Sample(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.SampleUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Sample obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~Sample() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // The delete happens at most once and only for an owning wrapper, because the flag is
      // cleared first.
      if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_Sample(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public Sample() : this(CxFModulePINVOKE.new_Sample__SWIG_0(), true) {
  }

  /// <summary>
  /// A null ar_rhs is sent as a zero handle; a native exception from the copy is rethrown here.
  /// </summary>
  public Sample(Sample ar_rhs) : this(CxFModulePINVOKE.new_Sample__SWIG_1(Sample.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}

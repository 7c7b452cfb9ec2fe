/*
 * Wraps a native plastic substrate object and adds file and memory marshal and unmarshal calls on
 * top of its base type, each returning an elmx_error code. The constructor hands the base an
 * upcast pointer and keeps the original for its own calls. Dispose deletes at this level when the
 * wrapper owns the object, then calls the base Dispose.
 */
namespace com.privilio.v2;

public class SubstratePlastic : SubstratePlasticType {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SubstratePlastic(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.SubstratePlasticUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SubstratePlastic obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~SubstratePlastic() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // The ownership flag is shared with the base classes, so clearing it here stops the base
      // Dispose from deleting the same object again.
      if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_SubstratePlastic(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public SubstratePlastic() : this(CxFModulePINVOKE.new_SubstratePlastic__SWIG_0(), true) {
  }

  public SubstratePlastic( SubstratePlastic ar_rhs )
    : this( CxFModulePINVOKE.new_SubstratePlastic__SWIG_1( SubstratePlastic.getCPtr( ar_rhs ) ), true ) {
    if ( CxFModulePINVOKE.SWIGPendingException.Pending )
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstratePlastic_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstratePlastic_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Reads from a string in memory with an explicit size instead of from a file.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstratePlastic_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

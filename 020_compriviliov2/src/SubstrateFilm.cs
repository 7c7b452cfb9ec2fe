/*
 * Wraps a native SubstrateFilm object as a SubstrateFilmType subtype and adds writing it to a file
 * and reading it back from a file or from memory. Lifecycle follows the shared pattern: the base
 * gets the upcast pointer, this class keeps its own, and disposal deletes the native object only
 * while the shared ownership flag is set.
 */
namespace com.privilio.v2 {
public class SubstrateFilm : SubstrateFilmType {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SubstrateFilm(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.SubstrateFilmUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SubstrateFilm obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~SubstrateFilm() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Clearing the inherited flag first makes the delete happen at most once across repeated
      // Dispose calls and the finalizer.
      if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_SubstrateFilm(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public SubstrateFilm() : this(CxFModulePINVOKE.new_SubstrateFilm__SWIG_0(), true) {
  }

  public SubstrateFilm(SubstrateFilm ar_rhs) : this(CxFModulePINVOKE.new_SubstrateFilm__SWIG_1(SubstrateFilm.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public elmx_error marshal(string ac_file_name) {
    // Results come back only as elmx_error codes; unlike the copy constructor, no
    // pending-exception check follows these calls.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateFilm_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateFilm_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    // Memory variant: the string buffer and its stated size go to the native reader together.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateFilm_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

}

/*
 * Managed wrapper over a native parameter record holding a name and a value choice. A flag set by
 * the public constructors decides whether Dispose deletes the native object. The name travels as a
 * BSTR that is freed after copying, and the value choice comes back as a non-owning wrapper.
 */
namespace com.privilio.v2;

public class ProfileType_Parameters : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Set by the constructor argument; when it is false, Dispose only clears the handle.
  /// </summary>
  protected bool swigCMemOwn;

  internal ProfileType_Parameters(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ProfileType_Parameters obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ProfileType_Parameters() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Clearing the flag before the delete and zeroing the handle afterwards make repeated
      // Dispose calls skip the delete.
      if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ProfileType_Parameters(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
    }
  }

  public ProfileType_Parameters() : this(CxFModulePINVOKE.new_ProfileType_Parameters__SWIG_0(), true) {
  }

  public ProfileType_Parameters( ProfileType_Parameters ar_rhs )
    : this( CxFModulePINVOKE.new_ProfileType_Parameters__SWIG_1( ProfileType_Parameters.getCPtr( ar_rhs ) ), true ) {
    // Native copy errors are kept pending and surface here as an exception.
    if ( CxFModulePINVOKE.SWIGPendingException.Pending )
      throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(ProfileType_Parameters ar_rhs) {
    CxFModulePINVOKE.ProfileType_Parameters_swap(swigCPtr, ProfileType_Parameters.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_Name() {
    global::System.IntPtr ptr = CxFModulePINVOKE.ProfileType_Parameters_get_Name(swigCPtr);
    string str = global::System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr);
    // The BSTR is freed right after copying, so the returned string does not depend on native
    // memory.
    global::System.Runtime.InteropServices.Marshal.FreeBSTR(ptr);
    return str;
  }

  public elmx_error set_Name(string ap_data) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileType_Parameters_set_Name(swigCPtr, ap_data);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Built without ownership, so disposing the returned wrapper leaves the native value choice in
  /// place.
  /// </summary>
  public ProfileType_Parameters_ValueChoice get_ValueChoice() {
    ProfileType_Parameters_ValueChoice ret = new ProfileType_Parameters_ValueChoice(CxFModulePINVOKE.ProfileType_Parameters_get_ValueChoice__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Assigns from the argument's native object and rethrows any pending exception before returning
  /// a non-owning wrapper.
  /// </summary>
  public ProfileType_Parameters_ValueChoice assign_ValueChoice(ProfileType_Parameters_ValueChoice a) {
    ProfileType_Parameters_ValueChoice ret = new ProfileType_Parameters_ValueChoice(CxFModulePINVOKE.ProfileType_Parameters_assign_ValueChoice(swigCPtr, ProfileType_Parameters_ValueChoice.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ProfileType_Parameters_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.ProfileType_Parameters_reset(swigCPtr);
  }

}

/*
 * Wraps a native ProfileType object behind a HandleRef so managed code can read and change its Id,
 * Direction, ProfileChoice, Parameters list and Created value through CxFModulePINVOKE calls. Each
 * wrapper records whether it owns the native object. Dispose, whether called directly or by the
 * finalizer, deletes the native object only when it is owned, then zeroes the handle so a second
 * call does nothing. Wrappers for child values returned by getters and assign methods are built
 * with ownership false. Calls that can raise a native-side exception check SWIGPendingException
 * afterwards and rethrow it as a managed exception.
 */
namespace com.privilio.v3 {
  using System;
  using System.Runtime.InteropServices;

  public class ProfileType : IDisposable {
    /// <summary>
    /// HandleRef keeps this wrapper reachable until each P/Invoke call that receives it returns, so
    /// the finalizer cannot delete the native object mid-call.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// Dispose clears this before calling delete, so a repeated Dispose never deletes the same
    /// native object twice.
    /// </summary>
    protected bool swigCMemOwn;

    internal ProfileType(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper becomes a zero handle, so passing null to the copy constructor or to swap
    /// hands a null pointer to the native side.
    /// </summary>
    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ProfileType obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~ProfileType() {
      Dispose();
    }

    public virtual void Dispose() {
      // The lock serializes an explicit Dispose against other threads that call Dispose on the
      // same object.
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CxFModulePINVOKE.delete_ProfileType(swigCPtr);
          }
          // The handle is zeroed for non-owning wrappers too, so any later call passes a null
          // pointer instead of a stale one.
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// Creates a fresh native object, and this wrapper owns it.
    /// </summary>
    public ProfileType() : this(CxFModulePINVOKE.new_ProfileType__SWIG_0(), true) {
    }

    /// <summary>
    /// Copies the native object behind ar_rhs into a new owned native object.
    /// </summary>
    public ProfileType(ProfileType ar_rhs) : this(CxFModulePINVOKE.new_ProfileType__SWIG_1(ProfileType.getCPtr(ar_rhs)), true) {
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual ProfileType clone() {
      global::System.IntPtr cPtr = CxFModulePINVOKE.ProfileType_clone(swigCPtr);
      // The wrapper is created with cMemoryOwn true, so disposing it calls
      // delete_ProfileType on the cloned native object. A zero pointer becomes null.
      ProfileType ret = (cPtr == global::System.IntPtr.Zero) ? null : new ProfileType(cPtr, true);
      return ret;
    }

    public void swap(ProfileType ar_rhs) {
      CxFModulePINVOKE.ProfileType_swap(swigCPtr, ProfileType.getCPtr(ar_rhs));
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public string get_Id() {
      // The native side returns a BSTR. It is copied into a managed string and then freed here, so
      // the native buffer does not leak.
      System.IntPtr stringPointer = CxFModulePINVOKE.ProfileType_get_Id(swigCPtr);
      string returnString = Marshal.PtrToStringBSTR(stringPointer);
      Marshal.FreeBSTR(stringPointer);
      return returnString;
    }

    public elmx_error set_Id(string ar_value) {
      // Failures of this kind come back as an elmx_error status. Only a pending native exception
      // is thrown.
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileType_set_Id(swigCPtr, ar_value);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string get_Direction() {
      System.IntPtr stringPointer = CxFModulePINVOKE.ProfileType_get_Direction(swigCPtr);
      string returnString = Marshal.PtrToStringBSTR(stringPointer);
      Marshal.FreeBSTR(stringPointer);
      return returnString;
    }

    public elmx_error set_Direction(string ar_value) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileType_set_Direction(swigCPtr, ar_value);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Eenum_Direction getenum_Direction() {
      // The native int is cast directly, so 2 becomes EDirection__Profile_Output and 0 becomes
      // EDirection_unknown.
      Eenum_Direction ret = (Eenum_Direction)CxFModulePINVOKE.ProfileType_getenum_Direction(swigCPtr);
      return ret;
    }

    public bool setenum_Direction(ProfileType.Eenum_Direction a_set) {
      // The enum is sent as its int value, for example EDirection__Profile_Both as 3. The bool
      // result is the native outcome.
      bool ret = CxFModulePINVOKE.ProfileType_setenum_Direction(swigCPtr, (int)a_set);
      return ret;
    }

    public ProfileChoice get_ProfileChoice() {
      // The wrapper is non-owning, so disposing it never calls a native delete on the
      // ProfileChoice.
      ProfileChoice ret = new ProfileChoice(CxFModulePINVOKE.ProfileType_get_ProfileChoice__SWIG_0(swigCPtr), false);
      return ret;
    }

    public ProfileChoice assign_ProfileChoice(ProfileChoice ar_value) {
      ProfileChoice ret = new ProfileChoice(CxFModulePINVOKE.ProfileType_assign_ProfileChoice__SWIG_0(swigCPtr, ProfileChoice.getCPtr(ar_value)), false);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Parameters get_Parameters(uint ar_index) {
      // Parameters entries are addressed by zero-based uint index. The returned wrapper is
      // non-owning.
      Parameters ret = new Parameters(CxFModulePINVOKE.ProfileType_get_Parameters__SWIG_0(swigCPtr, ar_index), false);
      return ret;
    }

    public elmx_error append_Parameters() {
      // Appends a new entry without taking an existing Parameters value, unlike the overload
      // below.
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileType_append_Parameters__SWIG_0(swigCPtr);
      return ret;
    }

    public elmx_error append_Parameters(Parameters arp_p) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileType_append_Parameters__SWIG_1(swigCPtr, Parameters.getCPtr(arp_p));
      return ret;
    }

    public Parameters back_Parameters() {
      // Returns a non-owning wrapper for the last entry in the list.
      Parameters ret = new Parameters(CxFModulePINVOKE.ProfileType_back_Parameters(swigCPtr), false);
      return ret;
    }

    public elmx_error insert_Parameters(uint ar_index) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileType_insert_Parameters__SWIG_0(swigCPtr, ar_index);
      return ret;
    }

    public elmx_error insert_Parameters(uint ar_index, Parameters arp_p) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileType_insert_Parameters__SWIG_1(swigCPtr, ar_index, Parameters.getCPtr(arp_p));
      return ret;
    }

    public void delete_Parameters(uint ar_index) {
      CxFModulePINVOKE.ProfileType_delete_Parameters(swigCPtr, ar_index);
    }

    public void clear_Parameters() {
      CxFModulePINVOKE.ProfileType_clear_Parameters(swigCPtr);
    }

    public Parameters assign_Parameters(uint ar_index, Parameters ar_value) {
      // Returns a non-owning wrapper for the entry at ar_index after the assignment.
      Parameters ret = new Parameters(CxFModulePINVOKE.ProfileType_assign_Parameters__SWIG_0(swigCPtr, ar_index, Parameters.getCPtr(ar_value)), false);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint size_Parameters() {
      uint ret = CxFModulePINVOKE.ProfileType_size_Parameters(swigCPtr);
      return ret;
    }

    public c_datetime get_Created() {
      // Returns a non-owning wrapper for Created. Use isset_Created to tell whether a value has
      // been set.
      c_datetime ret = new c_datetime(CxFModulePINVOKE.ProfileType_get_Created__SWIG_0(swigCPtr), false);
      return ret;
    }

    public elmx_error set_Created(c_datetime ar_value) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileType_set_Created(swigCPtr, c_datetime.getCPtr(ar_value));
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool isset_Created() {
      bool ret = CxFModulePINVOKE.ProfileType_isset_Created(swigCPtr);
      return ret;
    }

    public void unset_Created() {
      CxFModulePINVOKE.ProfileType_unset_Created(swigCPtr);
    }

    public bool is_occurs_ok() {
      // Reports the native check of occurrence rules for this object's elements.
      bool ret = CxFModulePINVOKE.ProfileType_is_occurs_ok(swigCPtr);
      return ret;
    }

    public void reset() {
      CxFModulePINVOKE.ProfileType_reset(swigCPtr);
    }

  /// <summary>
  /// The member values are the ints exchanged with the native getenum and setenum calls.
  /// </summary>
  public enum Eenum_Direction {
    EDirection_unknown = 0,
    EDirection__Profile_Input = 1,
    EDirection__Profile_Output = 2,
    EDirection__Profile_Both = 3
  }

}

}

/*
 * Wraps native objects for .NET. Each class holds a HandleRef to one native object and forwards
 * its methods through CxFModulePINVOKE, passing that handle. Objects built by the public
 * constructors or by clone own their native object and delete it in Dispose or the finalizer.
 * Objects returned from getters and assign methods are wrapped without ownership. A derived class
 * keeps its own handle and hands an upcast pointer to its base, and Dispose then runs down the
 * chain from the derived class to the base. Native failures come back either as an elmx_error
 * value or as a pending exception that is rethrown right after the call.
 */
namespace com.privilio.v2 {
/// <summary>
///  
///    Note:
///    ===== 
///  
///  
///     - SubstrateGenericType does not occur elmx_funcnotsupported.
///
///             
/// </summary>
public class SubstrateGenericType : SubstrateType {
  /// <summary>
  /// Handle for the SubstrateGenericType level, kept apart from whatever handle the base holds;
  /// Dispose resets it to a zero handle.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// Gives native calls the pointer of obj, or a zero handle when obj is null, so a null argument
  /// reaches native code as a null pointer instead of failing here; new hides the base version that
  /// takes the base type.
  /// </summary>
  internal new static global::System.Runtime.InteropServices.HandleRef getCPtr(SubstrateGenericType obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The base constructor receives the pointer returned by SubstrateGenericTypeUpcast while this
  /// class stores cPtr unchanged; cMemoryOwn goes to the base, whose swigCMemOwn field Dispose
  /// reads. HandleRef(this, ...) keeps this wrapper from being collected while a native call using
  /// the handle is still running.
  /// </summary>
  internal SubstrateGenericType(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.SubstrateGenericTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization; it frees an
  /// owned native object that would otherwise stay allocated.
  /// </summary>
  ~SubstrateGenericType() {
    Dispose();
  }

  /// <summary>
  /// The lock makes calls from user code and from the finalizer run one at a time for this object.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      // Deletes only while a pointer is still held and this wrapper owns it; non-owning wrappers
      // just drop their handle.
      if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        // Cleared before the delete so a repeated Dispose, or the base Dispose called below, sees
        // false and does not delete the same object twice.
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_SubstrateGenericType(swigCPtr);
      }
      // After this, a repeated Dispose finds a zero handle, and any method called afterwards
      // passes a zero handle to native code.
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
      // The base Dispose runs last, inside the same lock, and finds swigCMemOwn already false if
      // this level owned and deleted the object.
      base.Dispose();
    }
  }

/// <summary>
///         Constructor.
///        
/// </summary>
  public SubstrateGenericType() : this(CxFModulePINVOKE.new_SubstrateGenericType__SWIG_0(), true) {
  }

/// <summary>
///         Copy constructor.
///        
/// </summary>
  public SubstrateGenericType(SubstrateGenericType ar_rhs) : this(CxFModulePINVOKE.new_SubstrateGenericType__SWIG_1(SubstrateGenericType.getCPtr(ar_rhs)), true) {
    // The wrapper already owns the new pointer when this check runs; a failure the native copy
    // recorded as a pending exception is rethrown here.
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
///        Clone() method.
///       
/// </summary>
  public override SubstrateType clone() {
    global::System.IntPtr cPtr = CxFModulePINVOKE.SubstrateGenericType_clone(swigCPtr);
    // The clone is wrapped with cMemoryOwn true, so disposing or finalizing the returned object
    // deletes the native copy; a zero pointer becomes null rather than an empty wrapper.
    SubstrateGenericType ret = (cPtr == global::System.IntPtr.Zero) ? null : new SubstrateGenericType(cPtr, true);
    return ret;
  }

/// <summary>
///        swap() method for exception save copy purposes.
///       
/// </summary>
  public void swap(SubstrateGenericType ar_rhs) {
    // Neither wrapper's handle nor its ownership flag changes; the exchange happens behind the
    // handles, and a pending exception from it is rethrown next.
    CxFModulePINVOKE.SubstrateGenericType_swap(swigCPtr, SubstrateGenericType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so no handle is passed and the value belongs to the class rather than to one instance;
  /// the getter copies the characters with PtrToStringAnsi and frees nothing, unlike the BSTR
  /// getters.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.SubstrateGenericType_id_set(value);
    } 
    get {
      global::System.IntPtr ptr = CxFModulePINVOKE.SubstrateGenericType_id_get();
      return global::System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ptr);
} 
  }

  /// <summary>
  /// Being an override, a call through a SubstrateType reference lands here and uses this class's
  /// native entry point with this object's handle.
  /// </summary>
  public override string getid() {
    global::System.IntPtr ptr = CxFModulePINVOKE.SubstrateGenericType_getid(swigCPtr);
    return global::System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ptr);
  }

  /// <summary>
  /// a_id goes to native code unchanged and the comparison happens there; only its boolean answer
  /// comes back.
  /// </summary>
  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.SubstrateGenericType_has_id(swigCPtr, a_id);
    return ret;
  }

  public string get_Type() {
    // The string is copied out of the BSTR first and the BSTR freed afterwards, so these two steps
    // must keep this order; each call yields a fresh .NET string.
    global::System.IntPtr ptr = CxFModulePINVOKE.SubstrateGenericType_get_Type(swigCPtr);
    string str = global::System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr);
    global::System.Runtime.InteropServices.Marshal.FreeBSTR(ptr);
    return str;
  }

  public elmx_error set_Type(string a) {
    // A failure can arrive as the returned elmx_error or as a pending exception; in the second
    // case the next line throws and the return value is never seen.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateGenericType_set_Type(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.SubstrateGenericType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.SubstrateGenericType_reset(swigCPtr);
  }

}

/// <summary>
///  
///    Note:
///    ===== 
///  
///  
///     - SubstrateGeneric does not occur elmx_funcnotsupported.
///
///             
/// </summary>
public class SubstrateGeneric : SubstrateGenericType {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal new static global::System.Runtime.InteropServices.HandleRef getCPtr(SubstrateGeneric obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Same layering as SubstrateGenericType: the pointer from SubstrateGenericUpcast goes to the
  /// base constructor, which upcasts it again for its own base, so each level keeps its own handle
  /// to the one native object.
  /// </summary>
  internal SubstrateGeneric(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.SubstrateGenericUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  ~SubstrateGeneric() {
    Dispose();
  }

  /// <summary>
  /// Deletes through delete_SubstrateGeneric and clears swigCMemOwn; SubstrateGenericType.Dispose
  /// then finds the flag false, only zeroes its own handle and passes on down.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_SubstrateGeneric(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

/// <summary>
///         Constructor.
///        
/// </summary>
  public SubstrateGeneric() : this(CxFModulePINVOKE.new_SubstrateGeneric__SWIG_0(), true) {
  }

/// <summary>
///         Copy constructor.
///        
/// </summary>
  public SubstrateGeneric(SubstrateGeneric ar_rhs) : this(CxFModulePINVOKE.new_SubstrateGeneric__SWIG_1(SubstrateGeneric.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Writes to the named file; the outcome is reported only through elmx_error, with no
  /// pending-exception check.
  /// </summary>
  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateGeneric_marshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateGeneric_unmarshal__SWIG_0(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Reads from memory passed as a string plus an explicit length instead of from a file;
  /// a_memory_size is a uint, so it cannot be negative.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SubstrateGeneric_unmarshal__SWIG_1(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

}

/// <summary>
/// Has no wrapper base: it declares swigCMemOwn itself, and its Dispose ends without calling a
/// base.
/// </summary>
public class SDKType : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object; protected so a derived Dispose can read
  /// and clear it.
  /// </summary>
  protected bool swigCMemOwn;

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SDKType obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// A zero cPtr yields a wrapper whose Dispose deletes nothing.
  /// </summary>
  internal SDKType(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  ~SDKType() {
    Dispose();
  }

  /// <summary>
  /// Virtual so a derived class can delete its own level first and then call this one.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_SDKType(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
    }
  }

/// <summary>
///        Constructor.
///        Is called, when an instance of this class is created, 
///        without specifying any parameters. 
///        
///        
/// </summary><returns>
///        none
///      
/// </returns>
  public SDKType() : this(CxFModulePINVOKE.new_SDKType__SWIG_0(), true) {
  }

/// <summary>
///        Copy constructor.
///       
/// </summary>
  public SDKType(SDKType ar_rhs) : this(CxFModulePINVOKE.new_SDKType__SWIG_1(SDKType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
///        swap() method for exception save copy purposes.
///       
/// </summary>
  public void swap(SDKType ar_rhs) {
    CxFModulePINVOKE.SDKType_swap(swigCPtr, SDKType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The same copy-then-free BSTR sequence as get_Type.
  /// </summary>
  public string get_SDKName() {
    global::System.IntPtr ptr = CxFModulePINVOKE.SDKType_get_SDKName(swigCPtr);
    string str = global::System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr);
    global::System.Runtime.InteropServices.Marshal.FreeBSTR(ptr);
    return str;
  }

  public elmx_error set_SDKName(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SDKType_set_SDKName(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wrapped with cMemoryOwn false, so disposing or finalizing the returned SDKVersion deletes
  /// nothing; each call builds a new wrapper around the pointer native returns.
  /// </summary>
  public SDKVersion get_SDKVersion() {
    SDKVersion ret = new SDKVersion(CxFModulePINVOKE.SDKType_get_SDKVersion__SWIG_0(swigCPtr), false);
    return ret;
  }

  public SDKVersion assign_SDKVersion(SDKVersion a) {
    // A null a is sent as a zero handle; the result is another non-owning wrapper, and a pending
    // exception is rethrown below.
    SDKVersion ret = new SDKVersion(CxFModulePINVOKE.SDKType_assign_SDKVersion(swigCPtr, SDKVersion.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
///       helper method to be used in marshal_c and unmarshal_c methods.
///       
/// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.SDKType_is_occurs_ok(swigCPtr);
    return ret;
  }

/// <summary>
///       reset element.
///       
/// </summary>
  public void reset() {
    CxFModulePINVOKE.SDKType_reset(swigCPtr);
  }

}

public class ProfileType : global::System.IDisposable {
  /// <summary>
  /// Underlying values follow declaration order: EDirection_unknown is 0, _Input 1, _Output 2 and
  /// _Both 3.
  /// </summary>
  public enum Eenum_Direction {
    EDirection_unknown,
    EDirection__Profile_Input,
    EDirection__Profile_Output,
    EDirection__Profile_Both  }

  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ProfileType obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  internal ProfileType(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  ~ProfileType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_ProfileType(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
    }
  }

/// <summary>
///        Constructor.
///        Is called, when an instance of this class is created, 
///        without specifying any parameters. 
///        
///        
/// </summary><returns>
///        none
///      
/// </returns>
  public ProfileType() : this(CxFModulePINVOKE.new_ProfileType__SWIG_0(), true) {
  }

/// <summary>
///        Copy constructor.
///       
/// </summary>
  public ProfileType(ProfileType ar_rhs) : this(CxFModulePINVOKE.new_ProfileType__SWIG_1(ProfileType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
///        swap() method for exception save copy purposes.
///       
/// </summary>
  public void swap(ProfileType ar_rhs) {
    CxFModulePINVOKE.ProfileType_swap(swigCPtr, ProfileType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// String form of Direction, copied out of a BSTR that is then freed.
  /// </summary>
  public string get_Direction() {
    global::System.IntPtr ptr = CxFModulePINVOKE.ProfileType_get_Direction(swigCPtr);
    string str = global::System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr);
    global::System.Runtime.InteropServices.Marshal.FreeBSTR(ptr);
    return str;
  }

  public elmx_error set_Direction(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileType_set_Direction(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ProfileType.Eenum_Direction getenum_Direction() {
    // The native int is cast without a range check, so a value outside 0 to 3 becomes an unnamed
    // enum value rather than an exception.
    ProfileType.Eenum_Direction ret = (ProfileType.Eenum_Direction)CxFModulePINVOKE.ProfileType_getenum_Direction(swigCPtr);
    return ret;
  }

  public bool setenum_Direction(ProfileType.Eenum_Direction a_set) {
    // Sends the enum as its int, for example EDirection__Profile_Output as 2; the bool is the
    // native result.
    bool ret = CxFModulePINVOKE.ProfileType_setenum_Direction(swigCPtr, (int)a_set);
    return ret;
  }

  public ProfileChoice get_ProfileChoice() {
    // Non-owning wrapper, as with get_SDKVersion.
    ProfileChoice ret = new ProfileChoice(CxFModulePINVOKE.ProfileType_get_ProfileChoice__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ProfileChoice assign_ProfileChoice(ProfileChoice a) {
    ProfileChoice ret = new ProfileChoice(CxFModulePINVOKE.ProfileType_assign_ProfileChoice(swigCPtr, ProfileChoice.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ProfileType_Parameters get_Parameters(uint a_index) {
    // Nothing checks a_index on this side, so how an index at or past size_Parameters() is handled
    // depends on the native call; the wrapper does not own the entry.
    ProfileType_Parameters ret = new ProfileType_Parameters(CxFModulePINVOKE.ProfileType_get_Parameters__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  public elmx_error append_Parameters() {
    // Returns only a status, not a wrapper for the new entry.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileType_append_Parameters(swigCPtr);
    return ret;
  }

  public ProfileType_Parameters back_Parameters() {
    ProfileType_Parameters ret = new ProfileType_Parameters(CxFModulePINVOKE.ProfileType_back_Parameters(swigCPtr), false);
    return ret;
  }

  public elmx_error insert_Parameters(uint a_index) {
    // The index is a uint and the result is a status only.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileType_insert_Parameters(swigCPtr, a_index);
    return ret;
  }

  public void delete_Parameters(uint a_index) {
    // Returns nothing, so this call gives no feedback on an index that does not match an entry.
    CxFModulePINVOKE.ProfileType_delete_Parameters(swigCPtr, a_index);
  }

  public void clear_Parameters() {
    CxFModulePINVOKE.ProfileType_clear_Parameters(swigCPtr);
  }

  public ProfileType_Parameters assign_Parameters(uint a_index, ProfileType_Parameters a) {
    // a_index selects the entry and a's handle supplies the value; the result is a non-owning
    // wrapper, and a pending exception is rethrown below.
    ProfileType_Parameters ret = new ProfileType_Parameters(CxFModulePINVOKE.ProfileType_assign_Parameters(swigCPtr, a_index, ProfileType_Parameters.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size_Parameters() {
    uint ret = CxFModulePINVOKE.ProfileType_size_Parameters(swigCPtr);
    return ret;
  }

  public c_datetime get_Created() {
    // Ownership false: the returned c_datetime never deletes the native value.
    c_datetime ret = new c_datetime(CxFModulePINVOKE.ProfileType_get_Created(swigCPtr), false);
    return ret;
  }

  public elmx_error set_Created(c_datetime a) {
    // A null a goes to native code as a zero handle; a pending exception is rethrown below.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ProfileType_set_Created(swigCPtr, c_datetime.getCPtr(a));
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

/// <summary>
///       helper method to be used in marshal_c and unmarshal_c methods.
///       
/// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ProfileType_is_occurs_ok(swigCPtr);
    return ret;
  }

/// <summary>
///       reset element.
///       
/// </summary>
  public void reset() {
    CxFModulePINVOKE.ProfileType_reset(swigCPtr);
  }

}

public class GeometryChoiceType : global::System.IDisposable {
  /// <summary>
  /// Values in declaration order: unknown 0, Included 1, Excluded 2.
  /// </summary>
  public enum Eenum_SphereGeometry {
    ESphereGeometry_unknown,
    ESphereGeometry__Sphere_Included,
    ESphereGeometry__Sphere_Excluded  }

  /// <summary>
  /// Values in declaration order: ESphereGeometry 0, EAngle 1, EUnknownGeometry 2, Echoice_not_set
  /// 3.
  /// </summary>
  public enum elmx_chosen {
    ESphereGeometry,
    EAngle,
    EUnknownGeometry,
    Echoice_not_set  }

  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(GeometryChoiceType obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  internal GeometryChoiceType(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  ~GeometryChoiceType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_GeometryChoiceType(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
    }
  }

/// <summary>
///       creates an object in initial state (choice has no chosen data set). 
///       
/// </summary>
  public GeometryChoiceType() : this(CxFModulePINVOKE.new_GeometryChoiceType__SWIG_0(), true) {
  }

/// <summary>
///       copy constructor.
///       
/// </summary>
  public GeometryChoiceType(GeometryChoiceType ar_rhs) : this(CxFModulePINVOKE.new_GeometryChoiceType__SWIG_1(GeometryChoiceType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
///        swap() method for exception save copy purposes.
///       
/// </summary>
  public void swap(GeometryChoiceType ar_rhs) {
    CxFModulePINVOKE.GeometryChoiceType_swap(swigCPtr, GeometryChoiceType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public GeometryChoiceType.elmx_chosen getchosen() {
    // The native int maps by the order above, so 1 gives EAngle and 3 gives Echoice_not_set, with
    // no range check.
    GeometryChoiceType.elmx_chosen ret = (GeometryChoiceType.elmx_chosen)CxFModulePINVOKE.GeometryChoiceType_getchosen(swigCPtr);
    return ret;
  }

  public string get_SphereGeometry() {
    global::System.IntPtr ptr = CxFModulePINVOKE.GeometryChoiceType_get_SphereGeometry(swigCPtr);
    string str = global::System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr);
    global::System.Runtime.InteropServices.Marshal.FreeBSTR(ptr);
    return str;
  }

  public elmx_error set_SphereGeometry(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.GeometryChoiceType_set_SphereGeometry(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public GeometryChoiceType.Eenum_SphereGeometry getenum_SphereGeometry() {
    // Same unchecked cast as getchosen, into Eenum_SphereGeometry.
    GeometryChoiceType.Eenum_SphereGeometry ret = (GeometryChoiceType.Eenum_SphereGeometry)CxFModulePINVOKE.GeometryChoiceType_getenum_SphereGeometry(swigCPtr);
    return ret;
  }

  public bool setenum_SphereGeometry(GeometryChoiceType.Eenum_SphereGeometry a_set) {
    bool ret = CxFModulePINVOKE.GeometryChoiceType_setenum_SphereGeometry(swigCPtr, (int)a_set);
    return ret;
  }

  public double get_Angle() {
    // A double comes back directly, with no string marshaling or freeing.
    double ret = CxFModulePINVOKE.GeometryChoiceType_get_Angle(swigCPtr);
    return ret;
  }

  public elmx_error set_Angle(double a) {
    // Unlike the string setters, no pending-exception check follows; the outcome is only the
    // returned elmx_error.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.GeometryChoiceType_set_Angle(swigCPtr, a);
    return ret;
  }

  public string get_UnknownGeometry() {
    global::System.IntPtr ptr = CxFModulePINVOKE.GeometryChoiceType_get_UnknownGeometry(swigCPtr);
    string str = global::System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr);
    global::System.Runtime.InteropServices.Marshal.FreeBSTR(ptr);
    return str;
  }

  public elmx_error set_UnknownGeometry(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.GeometryChoiceType_set_UnknownGeometry(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
///       helper method to be used in marshal_c and unmarshal_c methods.
///       
/// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.GeometryChoiceType_is_occurs_ok(swigCPtr);
    return ret;
  }

/// <summary>
///       reset element.
///       
/// </summary>
  public void reset() {
    CxFModulePINVOKE.GeometryChoiceType_reset(swigCPtr);
  }

}

public class FunctionStdDevZType : FunctionType {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal new static global::System.Runtime.InteropServices.HandleRef getCPtr(FunctionStdDevZType obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The FunctionStdDevZTypeUpcast pointer goes to FunctionType while this level keeps cPtr.
  /// </summary>
  internal FunctionStdDevZType(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.FunctionStdDevZTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  ~FunctionStdDevZType() {
    Dispose();
  }

  /// <summary>
  /// Deletes this level with delete_FunctionStdDevZType and clears swigCMemOwn before base.Dispose
  /// runs.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_FunctionStdDevZType(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

/// <summary>
///         Constructor.
///        
/// </summary>
  public FunctionStdDevZType() : this(CxFModulePINVOKE.new_FunctionStdDevZType__SWIG_0(), true) {
  }

/// <summary>
///         Copy constructor.
///        
/// </summary>
  public FunctionStdDevZType(FunctionStdDevZType ar_rhs) : this(CxFModulePINVOKE.new_FunctionStdDevZType__SWIG_1(FunctionStdDevZType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
///        Clone() method.
///       
/// </summary>
  public override FunctionType clone() {
    // Returned as a FunctionType: a nonzero pointer becomes an owning FunctionStdDevZType that the
    // caller must dispose, and a zero pointer gives null.
    global::System.IntPtr cPtr = CxFModulePINVOKE.FunctionStdDevZType_clone(swigCPtr);
    FunctionStdDevZType ret = (cPtr == global::System.IntPtr.Zero) ? null : new FunctionStdDevZType(cPtr, true);
    return ret;
  }

/// <summary>
///        swap() method for exception save copy purposes.
///       
/// </summary>
  public void swap(FunctionStdDevZType ar_rhs) {
    CxFModulePINVOKE.FunctionStdDevZType_swap(swigCPtr, FunctionStdDevZType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Class-wide value, read without a handle and copied with PtrToStringAnsi.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.FunctionStdDevZType_id_set(value);
    } 
    get {
      global::System.IntPtr ptr = CxFModulePINVOKE.FunctionStdDevZType_id_get();
      return global::System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ptr);
} 
  }

  /// <summary>
  /// As an override, calls through a FunctionType reference reach this native entry point.
  /// </summary>
  public override string getid() {
    global::System.IntPtr ptr = CxFModulePINVOKE.FunctionStdDevZType_getid(swigCPtr);
    return global::System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ptr);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.FunctionStdDevZType_has_id(swigCPtr, a_id);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.FunctionStdDevZType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.FunctionStdDevZType_reset(swigCPtr);
  }

}

public class FunctionStdDevLType : FunctionType {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal new static global::System.Runtime.InteropServices.HandleRef getCPtr(FunctionStdDevLType obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Same layering as FunctionStdDevZType, using FunctionStdDevLTypeUpcast.
  /// </summary>
  internal FunctionStdDevLType(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.FunctionStdDevLTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  ~FunctionStdDevLType() {
    Dispose();
  }

  /// <summary>
  /// Deletes through delete_FunctionStdDevLType, then base.Dispose finds swigCMemOwn false.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CxFModulePINVOKE.delete_FunctionStdDevLType(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

/// <summary>
///         Constructor.
///        
/// </summary>
  public FunctionStdDevLType() : this(CxFModulePINVOKE.new_FunctionStdDevLType__SWIG_0(), true) {
  }

/// <summary>
///         Copy constructor.
///        
/// </summary>
  public FunctionStdDevLType(FunctionStdDevLType ar_rhs) : this(CxFModulePINVOKE.new_FunctionStdDevLType__SWIG_1(FunctionStdDevLType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
///        Clone() method.
///       
/// </summary>
  public override FunctionType clone() {
    // Returns an owning FunctionStdDevLType copy as a FunctionType, or null for a zero pointer.
    global::System.IntPtr cPtr = CxFModulePINVOKE.FunctionStdDevLType_clone(swigCPtr);
    FunctionStdDevLType ret = (cPtr == global::System.IntPtr.Zero) ? null : new FunctionStdDevLType(cPtr, true);
    return ret;
  }

/// <summary>
///        swap() method for exception save copy purposes.
///       
/// </summary>
  public void swap(FunctionStdDevLType ar_rhs) {
    CxFModulePINVOKE.FunctionStdDevLType_swap(swigCPtr, FunctionStdDevLType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static like FunctionStdDevZType.id, with its own native entry points.
  /// </summary>
  public static string id {
    set {
      CxFModulePINVOKE.FunctionStdDevLType_id_set(value);
    } 
    get {
      global::System.IntPtr ptr = CxFModulePINVOKE.FunctionStdDevLType_id_get();
      return global::System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ptr);
} 
  }

  public override string getid() {
    global::System.IntPtr ptr = CxFModulePINVOKE.FunctionStdDevLType_getid(swigCPtr);
    return global::System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ptr);
  }

  public override bool has_id(string a_id) {
    bool ret = CxFModulePINVOKE.FunctionStdDevLType_has_id(swigCPtr, a_id);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.FunctionStdDevLType_is_occurs_ok(swigCPtr);
    return ret;
  }

  public void reset() {
    CxFModulePINVOKE.FunctionStdDevLType_reset(swigCPtr);
  }

}

}

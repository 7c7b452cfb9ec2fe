/*
 * Wraps two native objects, Substrate and SpotColorType, in managed classes that each hold a
 * native pointer and an ownership flag. An instance comes either from a public constructor, which
 * asks CxFModulePINVOKE for a new native object and takes ownership of it, or from the internal
 * constructor, which receives a pointer and flag from elsewhere. Every method passes its handle to
 * a CxFModulePINVOKE entry point and converts the result. Strings come back as BSTRs that are
 * copied and then freed, and status codes are cast to elmx_error. Some calls then rethrow an
 * exception the native side left pending. Dispose or the finalizer deletes the native object only
 * when the wrapper owns it, and afterwards the handle is zero.
 */
namespace com.privilio.v3 {
public class Substrate : global::System.IDisposable {
  /// <summary>
  /// Pairing the pointer with this wrapper in a HandleRef keeps the wrapper reachable for the
  /// length of a native call that uses it; the pointer becomes zero once Dispose has run.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. It is cleared before the delete call, so the
  /// object can be deleted only once.
  /// </summary>
  protected bool swigCMemOwn;

  internal Substrate(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native entry points receive a null pointer instead of
  /// the call failing in managed code.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Substrate obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Covers wrappers that were never disposed. Dispose calls SuppressFinalize, so an object
  /// disposed explicitly is not finalized again.
  /// </summary>
  ~Substrate() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes concurrent Dispose calls on one wrapper, so the handle check and reset
    // happen once.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_Substrate(swigCPtr);
        }
        // The handle is cleared even when the wrapper does not own it, so a later call passes a
        // zero pointer rather than a stale one.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public Substrate() : this(CxFModulePINVOKE.new_Substrate__SWIG_0(), true) {
  }

  /// <summary>
  /// A null ar_rhs is passed as a zero pointer. The wrapper is already built around the returned
  /// pointer before any pending native exception is rethrown.
  /// </summary>
  public Substrate(Substrate ar_rhs) : this(CxFModulePINVOKE.new_Substrate__SWIG_1(Substrate.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual Substrate clone() {
    global::System.IntPtr cPtr = CxFModulePINVOKE.Substrate_clone(swigCPtr);
    // The wrapper owns the native clone, so disposing or finalizing it deletes that clone; a zero
    // pointer from native code becomes null.
    Substrate ret = (cPtr == global::System.IntPtr.Zero) ? null : new Substrate(cPtr, true);
    return ret;
  }

  public void swap(Substrate ar_rhs) {
    CxFModulePINVOKE.Substrate_swap(swigCPtr, Substrate.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Like the copy constructor and the c_any_info constructors, this one checks for a pending
  /// native exception; the file and memory constructors below do not.
  /// </summary>
  public Substrate(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Substrate__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Substrate(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Substrate__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public Substrate(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Substrate__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// The text and its size are passed separately, and the size is an unsigned value.
  /// </summary>
  public Substrate(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Substrate__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public Substrate(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Substrate__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public Substrate(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Substrate__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Substrate(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Substrate__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native BSTR is copied into a managed string before FreeBSTR releases it. Freeing it first
  /// would leave PtrToStringBSTR reading released memory.
  /// </summary>
  public string get_Substrate() {
    global::System.IntPtr ptr = CxFModulePINVOKE.Substrate_get_Substrate(swigCPtr);
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr);
    System.Runtime.InteropServices.Marshal.FreeBSTR(ptr);
    return ret;
  }

  /// <summary>
  /// A pending native exception is rethrown before the status is returned, so the caller sees
  /// either the exception or the elmx_error value, never both.
  /// </summary>
  public elmx_error set_Substrate(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Substrate_set_Substrate(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.Substrate_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static: it needs no instance handle. The result is wrapped with ownership off, so disposing it
  /// never deletes the native map, and a zero pointer becomes null.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    global::System.IntPtr cPtr = CxFModulePINVOKE.Substrate_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Returns the native status as elmx_error. This file-name overload and the next one check for no
  /// pending exception.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Substrate_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Substrate_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Unlike the file-name overloads, the stream overload rethrows a pending native exception before
  /// returning the status.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Substrate_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like marshal, unmarshal comes in file-name, memory and c_any_info forms. Only the c_any_info
  /// forms check for a pending exception.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Substrate_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Substrate_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// The memory text and its size go to native code as given; nothing is checked on the managed
  /// side.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Substrate_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Substrate_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// A null ar_any_info reaches native code as a zero pointer through c_any_info.getCPtr.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Substrate_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Substrate_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns no status and checks for no pending exception, so a caller learns nothing about the
  /// outcome here.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.Substrate_reset(swigCPtr);
  }

}
/// <summary>
/// Uses the same handle, ownership, finalizer and Dispose pattern as Substrate, holding a Name
/// string and a Percentage double.
/// </summary>
public class SpotColorType : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SpotColorType(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SpotColorType obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~SpotColorType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_SpotColorType(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public SpotColorType() : this(CxFModulePINVOKE.new_SpotColorType__SWIG_0(), true) {
  }

  public SpotColorType(SpotColorType ar_rhs) : this(CxFModulePINVOKE.new_SpotColorType__SWIG_1(SpotColorType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero pointer from native code becomes null, just as in Substrate.clone.
  /// </summary>
  public virtual SpotColorType clone() {
    global::System.IntPtr cPtr = CxFModulePINVOKE.SpotColorType_clone(swigCPtr);
    // As with Substrate.clone, the clone is wrapped with ownership, so disposing it deletes the
    // native copy.
    SpotColorType ret = (cPtr == global::System.IntPtr.Zero) ? null : new SpotColorType(cPtr, true);
    return ret;
  }

  public void swap(SpotColorType ar_rhs) {
    CxFModulePINVOKE.SpotColorType_swap(swigCPtr, SpotColorType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies and frees the returned BSTR in the same order as Substrate.get_Substrate.
  /// </summary>
  public string get_Name() {
    global::System.IntPtr ptr = CxFModulePINVOKE.SpotColorType_get_Name(swigCPtr);
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr);
    System.Runtime.InteropServices.Marshal.FreeBSTR(ptr);
    return ret;
  }

  /// <summary>
  /// Rethrows a pending native exception before returning the status, as Substrate.set_Substrate
  /// does.
  /// </summary>
  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SpotColorType_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double get_Percentage() {
    double ret = CxFModulePINVOKE.SpotColorType_get_Percentage(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Unlike set_Name, this setter returns the native status without checking for a pending
  /// exception; the double goes to native code unchanged.
  /// </summary>
  public elmx_error set_Percentage(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SpotColorType_set_Percentage(swigCPtr, a);
    return ret;
  }

  /// <summary>
  /// Forwards to the native check and returns its result unchanged.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.SpotColorType_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// As with Substrate.reset, no status is returned and no pending exception is checked.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.SpotColorType_reset(swigCPtr);
  }

}

}

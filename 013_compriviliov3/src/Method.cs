/*
 * Wraps a native Method object behind a managed handle and forwards every operation to
 * CxFModulePINVOKE along with the stored pointer. An instance is created empty, copied from
 * another one, or read from an XML reader, a named file, an in-memory buffer or a c_any_info. Its
 * single value can then be read or written either as a string or through the Eenum_Method
 * enumeration. The marshal and unmarshal overloads move the whole object to or from a file, a
 * stream or memory, and each returns an elmx_error status. Whether Dispose deletes the native
 * object depends on the ownership flag fixed at construction, and every public constructor sets
 * that flag to true.
 */
namespace com.privilio.v3
{

using System;
using System.Runtime.InteropServices;

public class Method : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper in a HandleRef, which keeps the wrapper from being
  /// collected while a platform call that uses the handle is still running; Dispose replaces it
  /// with a zero pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native object; Dispose clears it
  /// before deleting, so the delete call can run at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Every public constructor and clone come through here; passing false instead makes a view that
  /// never deletes the native object it points at.
  /// </summary>
  internal Method(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Supplies the handle passed to native calls; a null wrapper becomes a zero pointer, so a null
  /// managed argument reaches native code as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(Method obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose on collection, so an owning wrapper that was never disposed still releases its
  /// native object.
  /// </summary>
  ~Method() {
    Dispose();
  }

  /// <summary>
  /// Under a lock on the wrapper, deletes the native object only when the pointer is nonzero and
  /// owned, then zeroes the pointer; a second call sees zero and deletes nothing, and later method
  /// calls pass a zero pointer to native code.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_Method(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Native code allocates a new empty object and this wrapper takes ownership of it.
  /// </summary>
  public Method() : this(CxFModulePINVOKE.new_Method__SWIG_0(), true) {
  }

  /// <summary>
  /// The native copy runs inside the chained constructor call, so only afterwards can an exception
  /// queued by native code be retrieved and thrown here.
  /// </summary>
  public Method(Method ar_rhs) : this(CxFModulePINVOKE.new_Method__SWIG_1(Method.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero pointer from the native clone call comes back as null instead of a wrapper around
  /// nothing.
  /// </summary>
  public virtual Method clone() {
    IntPtr cPtr = CxFModulePINVOKE.Method_clone(swigCPtr);
    // The clone wrapper owns its native object, so disposing it deletes it.
    Method ret = (cPtr == IntPtr.Zero) ? null : new Method(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Passes both native pointers to the native swap; each wrapper keeps its own pointer and
  /// ownership flag.
  /// </summary>
  public void swap(Method ar_rhs) {
    CxFModulePINVOKE.Method_swap(swigCPtr, Method.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// ap_error is handed over as a native pointer so the native constructor can write its status
  /// into it while reading from ar_reader.
  /// </summary>
  public Method(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Method__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The file-name overloads differ only in whether an s_debug_error is passed along.
  /// </summary>
  public Method(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Method__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public Method(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Method__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// ap_memory and a_memory_size go to native code unchanged, so the size given must describe the
  /// string passed in.
  /// </summary>
  public Method(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Method__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public Method(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Method__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Builds the object from a c_any_info and throws if native code queued an exception during
  /// construction.
  /// </summary>
  public Method(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Method__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Method(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Method__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native code returns a BSTR, which is first copied into a managed string and only then freed;
  /// reversing these two steps would read freed memory.
  /// </summary>
  public string get_Method() {
    IntPtr ret = CxFModulePINVOKE.Method_get_Method(swigCPtr);
    string sRet = Marshal.PtrToStringBSTR(ret);
    Marshal.FreeBSTR(ret);
    return sRet;
  }

  /// <summary>
  /// Returns the native status as an elmx_error, and throws first if native code queued an
  /// exception.
  /// </summary>
  public elmx_error set_Method(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Method_set_Method(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Eenum_Method getenum_Method() {
    Eenum_Method ret = (Eenum_Method)CxFModulePINVOKE.Method_getenum_Method(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The enum is passed as its underlying int, and the native bool result is returned unchanged.
  /// </summary>
  public bool setenum_Method(Eenum_Method a_set) {
    bool ret = CxFModulePINVOKE.Method_setenum_Method(swigCPtr, (int)a_set);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.Method_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static, so it needs no instance; the result is a non-owning wrapper, and disposing it leaves
  /// the native map in place.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.Method_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Every marshal and unmarshal overload returns the native status cast to elmx_error; only the
  /// stream and c_any_info overloads also check for a queued native exception.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Method_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Method_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Method_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Method_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Method_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Method_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Method_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Method_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Method_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Resets the same native object in place, so the wrapper and its pointer remain in use.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.Method_reset(swigCPtr);
  }

  /// <summary>
  /// Numbering starts at 0 and each following member takes the next integer, so EMethod__E308_1nm
  /// is 3 and EMethod__unknown is 4; setenum_Method sends these integers to native code as they
  /// are.
  /// </summary>
  public enum Eenum_Method {
    EMethod_unknown = 0,
    EMethod__E308_Table5,
    EMethod__E308_Table6,
    EMethod__E308_1nm,
    EMethod__unknown
  }

}

}

/*
 * Wraps a native thickness value that holds a number and a units string. Construction works as it
 * does for the other element wrappers: the object is empty, copied, or read from an XML reader,
 * file, memory string or any-info value, and the wrapper owns the native object it creates.
 * Getters and setters forward to the native object, and each setter returns an elmx_error.
 * marshal, unmarshal and reset act on the same native object. Dispose frees the object once, after
 * which the stored handle is zero.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class Thickness : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is protected so subclasses can see
  /// it, and it is cleared on the first disposal.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer; pass cMemoryOwn false for objects owned elsewhere so disposal does
  /// not delete them.
  /// </summary>
  internal Thickness(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Converts a possibly null wrapper into a handle for native calls, giving a zero handle for
  /// null.
  /// </summary>
  internal static HandleRef getCPtr(Thickness obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Thickness() {
    Dispose();
  }

  /// <summary>
  /// Virtual so a subclass can release its own pointer first; the flag is cleared before deletion
  /// and the handle zeroed after, so repeated calls, including the finalizer's, free nothing twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_Thickness(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Thickness() : this(CxFModulePINVOKE.new_Thickness__SWIG_0(), true) {
  }

  /// <summary>
  /// Copy constructor; a native error recorded during the copy is rethrown as a managed exception.
  /// </summary>
  public Thickness(Thickness ar_rhs) : this(CxFModulePINVOKE.new_Thickness__SWIG_1(Thickness.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Virtual so a subclass can return its own type; a zero native pointer yields null, otherwise
  /// the caller owns and must dispose the copy.
  /// </summary>
  public virtual Thickness clone() {
    IntPtr cPtr = CxFModulePINVOKE.Thickness_clone(swigCPtr);
    Thickness ret = (cPtr == IntPtr.Zero) ? null : new Thickness(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Exchanges contents with ar_rhs on the native side, so both wrappers keep their own handles; a
  /// pending native exception is rethrown.
  /// </summary>
  public void swap(Thickness ar_rhs) {
    CxFModulePINVOKE.Thickness_swap(swigCPtr, Thickness.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Thickness(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Thickness__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// File and memory constructors report parse failures only through ap_error and, where given,
  /// ap_debug_error.
  /// </summary>
  public Thickness(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Thickness__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public Thickness(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Thickness__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public Thickness(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Thickness__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public Thickness(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Thickness__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Reads from an any-info value; a native exception recorded during the call is rethrown.
  /// </summary>
  public Thickness(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Thickness__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Thickness(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Thickness__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native side returns a BSTR; its text is copied into a managed string and the BSTR is freed
  /// at once, so the caller holds no native memory.
  /// </summary>
  public string get_Units() {
    IntPtr p = CxFModulePINVOKE.Thickness_get_Units(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(p);
    Marshal.FreeBSTR(p);
    return ret;
  }

  /// <summary>
  /// The returned elmx_error tells whether the native side accepted the value; a recorded native
  /// exception is thrown instead.
  /// </summary>
  public elmx_error set_Units(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Thickness_set_Units(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double get_Thickness() {
    double ret = CxFModulePINVOKE.Thickness_get_Thickness(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Only the returned elmx_error reports a rejected value, because no pending-exception check
  /// follows this call.
  /// </summary>
  public elmx_error set_Thickness(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Thickness_set_Thickness(swigCPtr, a);
    return ret;
  }

  /// <summary>
  /// Asks the native object whether its occurrence constraints are met; the result comes straight
  /// from the native call.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.Thickness_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns a non-owning wrapper, so disposing it leaves the shared native namespace map alone; a
  /// zero pointer gives null.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.Thickness_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The native integer result is cast to elmx_error; the file overloads throw nothing, so the
  /// caller must check the value.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Thickness_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Thickness_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// The stream overload rethrows any native exception recorded while writing.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Thickness_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each unmarshal overload reads into this existing object and returns the outcome as an
  /// elmx_error.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Thickness_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Thickness_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Thickness_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Thickness_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// The any-info overloads rethrow a recorded native exception after the call.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Thickness_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Thickness_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Resets the native object's contents in place; the wrapper keeps its handle and ownership.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.Thickness_reset(swigCPtr);
  }

}

}

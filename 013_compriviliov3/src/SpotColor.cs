/*
 * Wraps a native spot-colour object in a managed class derived from SpotColorType, and keeps its
 * own pointer next to the upcast one passed to the base. Each public constructor asks the native
 * module for a new object and takes ownership of it. The object can start empty, as a copy, or be
 * read from an XML reader, a file, an in-memory string or an any-info value. marshal and unmarshal
 * then write or read the object and report the outcome as an elmx_error. Dispose, or the
 * finalizer, deletes the native object at most once and zeroes the pointer, so later calls pass a
 * zero handle.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class SpotColor : SpotColorType {
  /// <summary>
  /// Pointer to the native object typed as this class; the base holds the upcast form, and this
  /// copy is cleared separately on disposal.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to its own type plus the ownership flag; with
  /// cMemoryOwn true, this wrapper is the one that deletes the native object.
  /// </summary>
  internal SpotColor(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.SpotColorUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets native calls accept a null wrapper: a null argument becomes a zero handle instead of
  /// throwing.
  /// </summary>
  internal static HandleRef getCPtr(SpotColor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~SpotColor() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared before deletion and the handle zeroed afterwards, so a second
  /// call, or the finalizer after an explicit call, deletes nothing; the lock stops two threads
  /// deleting the same object.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_SpotColor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    base.Dispose();
    }
  }

  public SpotColor() : this(CxFModulePINVOKE.new_SpotColor__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies the native object behind ar_rhs; the check after the call rethrows, as a managed
  /// exception, any error the native side recorded.
  /// </summary>
  public SpotColor(SpotColor ar_rhs) : this(CxFModulePINVOKE.new_SpotColor__SWIG_1(SpotColor.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero pointer from the native clone gives null; otherwise the returned wrapper owns a
  /// separate copy and needs its own disposal.
  /// </summary>
  public override SpotColorType clone() {
    IntPtr cPtr = CxFModulePINVOKE.SpotColor_clone(swigCPtr);
    SpotColor ret = (cPtr == IntPtr.Zero) ? null : new SpotColor(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Reads the object from an XML reader, with parse errors written to ap_error.
  /// </summary>
  public SpotColor(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_SpotColor__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The file and in-memory overloads report failures only through ap_error and, where given,
  /// ap_debug_error.
  /// </summary>
  public SpotColor(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_SpotColor__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public SpotColor(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_SpotColor__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public SpotColor(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_SpotColor__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public SpotColor(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_SpotColor__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Builds the object from an any-info value; a recorded native exception is rethrown as a managed
  /// one.
  /// </summary>
  public SpotColor(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_SpotColor__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SpotColor(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_SpotColor__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hides the base's static of the same name; the wrapper is made without ownership, so disposing
  /// it leaves the native namespace map alone, and a zero pointer gives null.
  /// </summary>
  public static new SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.SpotColor_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The native integer result is cast to elmx_error; this overload raises no exception, so the
  /// caller must inspect the returned value.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SpotColor_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SpotColor_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Writes to a native output stream; unlike the file overloads, a pending native exception is
  /// rethrown here.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SpotColor_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each unmarshal overload reads into this existing object and returns the result as an
  /// elmx_error.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SpotColor_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SpotColor_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SpotColor_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SpotColor_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// The any-info overloads also rethrow a recorded native exception after the call.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SpotColor_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.SpotColor_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

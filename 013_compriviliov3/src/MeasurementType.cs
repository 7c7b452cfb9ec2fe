/*
 * Wraps a native MeasurementType object in a managed class that keeps the native pointer in a
 * HandleRef and forwards its operations through CxFModulePINVOKE. The constructors create a native
 * object and take ownership of it. It can start empty, be copied from another wrapper, or be read
 * from an XML reader, a file, a memory string or a c_any_info. Dispose, or the finalizer, deletes
 * an owned object once. Callers read and write the value either as a string or as
 * Eenum_MeasurementType, and the marshal and unmarshal overloads move it to and from files, memory
 * or streams, returning an elmx_error code.
 */
namespace com.privilio.v3 {
using System;
using System.Runtime.InteropServices;

public class MeasurementType : IDisposable {
  /// <summary>
  /// Using HandleRef keeps this wrapper reachable for the length of each native call, so the
  /// finalizer cannot delete the object while a call is still using it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before deleting, so
  /// the object is deleted at most once.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Wraps an existing pointer without allocating anything. cMemoryOwn decides whether Dispose will
  /// delete the native object.
  /// </summary>
  internal MeasurementType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  internal static HandleRef getCPtr(MeasurementType obj) {
    // A null wrapper maps to a zero handle, so the native side receives a null pointer instead of
    // the managed code throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  /// <summary>
  /// The finalizer reuses Dispose. Because Dispose suppresses finalization, an object that was
  /// disposed explicitly is not finalized again.
  /// </summary>
  ~MeasurementType() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking on the instance makes the check-delete-reset sequence atomic against a second
    // Dispose of the same object.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_MeasurementType(swigCPtr);
        }
        // The handle is zeroed even for wrappers that do not own the object, so later calls pass a
        // null pointer rather than a stale one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public MeasurementType() : this(CxFModulePINVOKE.new_MeasurementType__SWIG_0(), true) {
  }

  /// <summary>
  /// The native copy is made from ar_rhs, and a null ar_rhs passes a zero pointer. The
  /// pending-exception check runs only after the chained constructor has already stored the
  /// returned pointer.
  /// </summary>
  public MeasurementType(MeasurementType ar_rhs) : this(CxFModulePINVOKE.new_MeasurementType__SWIG_1(MeasurementType.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual MeasurementType clone() {
    IntPtr cPtr = CxFModulePINVOKE.MeasurementType_clone(swigCPtr);
    // The returned wrapper is built with ownership true, so disposing it deletes the native
    // copy. A zero pointer gives null.
    MeasurementType ret = (cPtr == IntPtr.Zero) ? null : new MeasurementType(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Exchanges the contents of the two native objects. Each wrapper keeps its own pointer and
  /// ownership flag.
  /// </summary>
  public void swap(MeasurementType ar_rhs) {
    CxFModulePINVOKE.MeasurementType_swap(swigCPtr, MeasurementType.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public MeasurementType(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_MeasurementType__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the reader, copy and c_any_info constructors, the file and memory overloads do not
  /// check for a pending native exception.
  /// </summary>
  public MeasurementType(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_MeasurementType__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public MeasurementType(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_MeasurementType__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public MeasurementType(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_MeasurementType__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public MeasurementType(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_MeasurementType__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public MeasurementType(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_MeasurementType__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public MeasurementType(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_MeasurementType__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_MeasurementType() {
    IntPtr cPtr = CxFModulePINVOKE.MeasurementType_get_MeasurementType(swigCPtr);
    // The native side returns a BSTR. It is copied into a managed string and then freed, so each
    // call allocates and releases one BSTR.
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(cPtr);
    System.Runtime.InteropServices.Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_MeasurementType(string a) {
    // The native integer result is cast to elmx_error without a range check, and a pending native
    // exception is rethrown before the code is returned.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.MeasurementType_set_MeasurementType(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MeasurementType.Eenum_MeasurementType getenum_MeasurementType() {
    MeasurementType.Eenum_MeasurementType ret = (MeasurementType.Eenum_MeasurementType)CxFModulePINVOKE.MeasurementType_getenum_MeasurementType(swigCPtr);
    return ret;
  }

  public bool setenum_MeasurementType(MeasurementType.Eenum_MeasurementType a_set) {
    // The enum is passed as its integer value, which follows declaration order:
    // EMeasurementType_unknown is 0 and EMeasurementType__Spectrum_Custom is 8.
    bool ret = CxFModulePINVOKE.MeasurementType_setenum_MeasurementType(swigCPtr, (int)a_set);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.MeasurementType_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Shared by all instances, so no instance pointer is passed.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.MeasurementType_ns_map();
    // Created with ownership false, so disposing the returned wrapper never deletes the native
    // map. A zero pointer gives null.
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.MeasurementType_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.MeasurementType_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Of the marshal overloads, only this ostream one checks for and rethrows a pending native
  /// exception.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.MeasurementType_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.MeasurementType_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.MeasurementType_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.MeasurementType_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.MeasurementType_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// Of the unmarshal overloads, only the two c_any_info ones check for a pending native exception.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.MeasurementType_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.MeasurementType_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void reset() {
    // Passes only the native pointer and returns nothing, so the caller gets no status from this
    // call.
    CxFModulePINVOKE.MeasurementType_reset(swigCPtr);
  }

  /// <summary>
  /// The values run from 0 to 8 in this order. getenum_MeasurementType casts the native integer
  /// without checking it, so a value outside this range becomes an unnamed enum value.
  /// </summary>
  public enum Eenum_MeasurementType {
    EMeasurementType_unknown,
    EMeasurementType__Spectrum_Reflectance,
    EMeasurementType__Spectrum_Transmittance,
    EMeasurementType__Spectrum_TotalTransmittance,
    EMeasurementType__Spectrum_Emissive,
    EMeasurementType__Colorimetric_Reflectance,
    EMeasurementType__Colorimetric_Transmittance,
    EMeasurementType__Colorimetric_Emissive,
    EMeasurementType__Spectrum_Custom
  }

}

}

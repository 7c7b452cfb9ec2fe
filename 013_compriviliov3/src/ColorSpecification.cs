/*
 * Wraps a native ColorSpecification object behind a pointer held in a HandleRef and forwards every
 * operation to a CxFModulePINVOKE entry point. Public constructors allocate a new native object
 * and take ownership of it. That object starts empty, as a copy, or from an XML reader, a file, a
 * memory buffer or a c_any_info. The internal constructor instead wraps a pointer that already
 * exists. Child elements come back as non-owning wrappers and the Id comes back as a copied
 * string, while file, stream and memory I/O returns status as an elmx_error. Dispose, called
 * directly or by the finalizer, deletes the native object only while this wrapper owns it and then
 * zeroes the handle.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Implements IDisposable because the native object lives outside the managed heap, so disposing an
/// owning wrapper runs the native delete deterministically instead of at finalization.
/// </summary>
public class ColorSpecification : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the duration of each native call that receives it,
  /// so the finalizer cannot free the object in the middle of a call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object. When it is false, disposal only zeroes the
  /// handle.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// The public constructors call this with ownership true. Code that already holds a native
  /// pointer calls it with its own flag. No native call happens here.
  /// </summary>
  internal ColorSpecification(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets a null wrapper be passed to native calls as a zero pointer: getCPtr(null) yields a
  /// HandleRef whose Handle is IntPtr.Zero.
  /// </summary>
  internal static HandleRef getCPtr(ColorSpecification obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~ColorSpecification() {
    Dispose();
  }

  /// <summary>
  /// Repeated calls are harmless. Ownership is cleared before the native delete and the handle is
  /// zeroed afterwards, so a second call from user code or the finalizer skips both branches. The
  /// lock serialises concurrent Dispose calls on the same wrapper.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ColorSpecification(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so a disposed wrapper is never finalized.
      GC.SuppressFinalize(this);
    }
  }

  public ColorSpecification() : this(CxFModulePINVOKE.new_ColorSpecification__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies ar_rhs into a new owned native object, passing a null ar_rhs as a zero pointer. A
  /// pending native exception is rethrown after the wrapper has been built.
  /// </summary>
  public ColorSpecification(ColorSpecification ar_rhs) : this(CxFModulePINVOKE.new_ColorSpecification__SWIG_1(ColorSpecification.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ColorSpecification clone() {
    // The clone comes back wrapped with ownership true, so disposing the wrapper frees the
    // clone's native memory. A zero pointer gives null.
    IntPtr cPtr = CxFModulePINVOKE.ColorSpecification_clone(swigCPtr);
    ColorSpecification ret = (cPtr == IntPtr.Zero) ? null : new ColorSpecification(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Exchanges the contents of the two native objects. Each managed wrapper keeps its own handle
  /// and ownership flag.
  /// </summary>
  public void swap(ColorSpecification ar_rhs) {
    CxFModulePINVOKE.ColorSpecification_swap(swigCPtr, ColorSpecification.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorSpecification(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorSpecification__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the reader and c_any_info constructors, the file-name and memory overloads do not check
  /// for a pending native exception after construction.
  /// </summary>
  public ColorSpecification(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorSpecification__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorSpecification(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorSpecification__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// The caller supplies a_memory_size alongside ap_memory rather than the wrapper deriving it from
  /// the string.
  /// </summary>
  public ColorSpecification(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorSpecification__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorSpecification(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorSpecification__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public ColorSpecification(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorSpecification__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorSpecification(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorSpecification__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native side returns a BSTR, which is copied into a managed string and then freed, so each
  /// call allocates and releases one native string.
  /// </summary>
  public string get_Id() {
    IntPtr tmpStr = CxFModulePINVOKE.ColorSpecification_get_Id(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(tmpStr);
    Marshal.FreeBSTR(tmpStr);
    return ret;
  }

  /// <summary>
  /// Returns the native status as elmx_error, and also throws if the native call left a pending
  /// exception.
  /// </summary>
  public elmx_error set_Id(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpecification_set_Id(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is wrapped with ownership false, so disposing it never deletes the native child.
  /// </summary>
  public TristimulusSpec get_TristimulusSpec() {
    TristimulusSpec ret = new TristimulusSpec(CxFModulePINVOKE.ColorSpecification_get_TristimulusSpec__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Passes a's pointer to the native assignment, with null becoming a zero pointer, and returns a
  /// non-owning wrapper over the result.
  /// </summary>
  public TristimulusSpec assign_TristimulusSpec(TristimulusSpec a) {
    TristimulusSpec ret = new TristimulusSpec(CxFModulePINVOKE.ColorSpecification_assign_TristimulusSpec__SWIG_0(swigCPtr, TristimulusSpec.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// TristimulusSpec and PhysicalAttributes have isset and unset, whereas MeasurementSpec has only
  /// get and assign.
  /// </summary>
  public bool isset_TristimulusSpec() {
    bool ret = CxFModulePINVOKE.ColorSpecification_isset_TristimulusSpec(swigCPtr);
    return ret;
  }

  public void unset_TristimulusSpec() {
    CxFModulePINVOKE.ColorSpecification_unset_TristimulusSpec(swigCPtr);
  }

  public MeasurementSpec get_MeasurementSpec() {
    MeasurementSpec ret = new MeasurementSpec(CxFModulePINVOKE.ColorSpecification_get_MeasurementSpec__SWIG_0(swigCPtr), false);
    return ret;
  }

  public MeasurementSpec assign_MeasurementSpec(MeasurementSpec a) {
    MeasurementSpec ret = new MeasurementSpec(CxFModulePINVOKE.ColorSpecification_assign_MeasurementSpec__SWIG_0(swigCPtr, MeasurementSpec.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PhysicalAttributes get_PhysicalAttributes() {
    PhysicalAttributes ret = new PhysicalAttributes(CxFModulePINVOKE.ColorSpecification_get_PhysicalAttributes__SWIG_0(swigCPtr), false);
    return ret;
  }

  public PhysicalAttributes assign_PhysicalAttributes(PhysicalAttributes a) {
    PhysicalAttributes ret = new PhysicalAttributes(CxFModulePINVOKE.ColorSpecification_assign_PhysicalAttributes__SWIG_0(swigCPtr, PhysicalAttributes.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_PhysicalAttributes() {
    bool ret = CxFModulePINVOKE.ColorSpecification_isset_PhysicalAttributes(swigCPtr);
    return ret;
  }

  public void unset_PhysicalAttributes() {
    CxFModulePINVOKE.ColorSpecification_unset_PhysicalAttributes(swigCPtr);
  }

  /// <summary>
  /// Returns the native result directly, with no pending-exception check.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorSpecification_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static, so it needs no instance. The map is wrapped without ownership, and a zero pointer
  /// gives null.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.ColorSpecification_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The file-name marshal overloads report status only through the returned elmx_error. The
  /// ostream overload also rethrows a pending native exception.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpecification_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpecification_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpecification_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpecification_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpecification_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Reads from a caller-supplied buffer of a_memory_size bytes. Like the file overloads, it
  /// returns status without checking for a pending exception.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpecification_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpecification_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// The c_any_info overloads rethrow a pending native exception after the call.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpecification_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorSpecification_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls the native reset with no status returned and no exception check.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.ColorSpecification_reset(swigCPtr);
  }

}

}

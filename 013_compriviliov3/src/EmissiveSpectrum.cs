/*
 * Wraps a native emissive-spectrum object behind a handle and forwards every operation to it
 * through CxFModulePINVOKE. Each public constructor creates a native instance and marks the
 * wrapper as its owner, so Dispose or the finalizer deletes it. Name, measure date, start
 * wavelength and color specification each have get and set calls, and all but the color
 * specification also have isset and unset. The spectrum values form an index-addressed list of
 * doubles. Most setters and marshal calls return an elmx_error status, and some calls also rethrow
 * an exception the native side left pending.
 */
namespace com.privilio.v3 {
    using System;
    using System.Runtime.InteropServices;

public class EmissiveSpectrum : IDisposable {
  /// <summary>
  /// Holds the native pointer together with this wrapper. Passing the HandleRef keeps the wrapper
  /// from being collected, and so finalized, while a native call that uses the pointer is still
  /// running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Only then does Dispose call
  /// delete_EmissiveSpectrum.
  /// </summary>
  protected bool swigCMemOwn;

  internal EmissiveSpectrum(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Turns a null wrapper into a zero handle, so passing null as an argument hands the native side
  /// a null pointer instead of throwing here.
  /// </summary>
  internal static HandleRef getCPtr(EmissiveSpectrum obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~EmissiveSpectrum() {
    Dispose();
  }

  /// <summary>
  /// Safe to call more than once. The first call deletes an owned native object and zeroes the
  /// handle, and later calls find the zero handle and skip deletion. Any method called after
  /// Dispose passes that zero handle to native code.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete call, so a second entry can never delete the
          // same native object twice.
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_EmissiveSpectrum(swigCPtr);
        }
        // Zeroed whether or not the object was owned, so a non-owning wrapper also stops pointing
        // at native memory.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public EmissiveSpectrum() : this(CxFModulePINVOKE.new_EmissiveSpectrum__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds a native copy of ar_rhs, which this wrapper owns. Passing null sends a null pointer to
  /// the native copy constructor.
  /// </summary>
  public EmissiveSpectrum(EmissiveSpectrum ar_rhs) : this(CxFModulePINVOKE.new_EmissiveSpectrum__SWIG_1(EmissiveSpectrum.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null when the native clone yields a zero pointer.
  /// </summary>
  public virtual EmissiveSpectrum clone() {
    IntPtr cPtr = CxFModulePINVOKE.EmissiveSpectrum_clone(swigCPtr);
    // The clone is wrapped with cMemoryOwn true, so disposing it deletes the native copy.
    EmissiveSpectrum ret = (cPtr == IntPtr.Zero) ? null : new EmissiveSpectrum(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Exchanges contents at the native level, and both wrappers keep their own handles and ownership
  /// flags.
  /// </summary>
  public void swap(EmissiveSpectrum ar_rhs) {
    CxFModulePINVOKE.EmissiveSpectrum_swap(swigCPtr, EmissiveSpectrum.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the object by reading from a native XML reader. Parse status goes through ap_error, and
  /// a pending native exception is rethrown after construction.
  /// </summary>
  public EmissiveSpectrum(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_EmissiveSpectrum__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public EmissiveSpectrum(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_EmissiveSpectrum__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public EmissiveSpectrum(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_EmissiveSpectrum__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// ap_memory is passed as a string along with an explicit size, so the native side reads
  /// a_memory_size units of it.
  /// </summary>
  public EmissiveSpectrum(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_EmissiveSpectrum__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public EmissiveSpectrum(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_EmissiveSpectrum__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public EmissiveSpectrum(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_EmissiveSpectrum__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public EmissiveSpectrum(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_EmissiveSpectrum__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string get_Name() {
    // The native call returns a BSTR, which is copied into a managed string and freed right away.
    // The pointer is never kept, and each call allocates anew.
    IntPtr ptr = CxFModulePINVOKE.EmissiveSpectrum_get_Name(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr); return ret;
  }

  public elmx_error set_Name(string a) {
    // The native status code is cast straight to elmx_error, and a pending native exception takes
    // priority over that status.
    elmx_error ret = (elmx_error)CxFModulePINVOKE.EmissiveSpectrum_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.EmissiveSpectrum_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.EmissiveSpectrum_unset_Name(swigCPtr);
  }

  public c_datetime get_MeasureDate() {
    // The returned wrapper is created with cMemoryOwn false, so disposing it never deletes its
    // native object. Its lifetime follows native memory that this wrapper does not track.
    c_datetime ret = new c_datetime(CxFModulePINVOKE.EmissiveSpectrum_get_MeasureDate__SWIG_0(swigCPtr), false);
    return ret;
  }

  public elmx_error set_MeasureDate(c_datetime a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.EmissiveSpectrum_set_MeasureDate(swigCPtr, c_datetime.getCPtr(a));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_MeasureDate() {
    bool ret = CxFModulePINVOKE.EmissiveSpectrum_isset_MeasureDate(swigCPtr);
    return ret;
  }

  public void unset_MeasureDate() {
    CxFModulePINVOKE.EmissiveSpectrum_unset_MeasureDate(swigCPtr);
  }

  public ushort get_StartWL() {
    ushort ret = CxFModulePINVOKE.EmissiveSpectrum_get_StartWL(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Unlike set_Name, this setter does not check for a pending native exception and returns only
  /// the status.
  /// </summary>
  public elmx_error set_StartWL(ushort a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.EmissiveSpectrum_set_StartWL(swigCPtr, a);
    return ret;
  }

  public bool isset_StartWL() {
    bool ret = CxFModulePINVOKE.EmissiveSpectrum_isset_StartWL(swigCPtr);
    return ret;
  }

  public void unset_StartWL() {
    CxFModulePINVOKE.EmissiveSpectrum_unset_StartWL(swigCPtr);
  }

  public string get_ColorSpecification() {
    IntPtr ptr = CxFModulePINVOKE.EmissiveSpectrum_get_ColorSpecification(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(ptr);
    Marshal.FreeBSTR(ptr); return ret;
  }

  public elmx_error set_ColorSpecification(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.EmissiveSpectrum_set_ColorSpecification(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// a_index is unsigned, so a negative index cannot be passed. Valid positions are bounded by
  /// size_EmissiveSpectrum, and for example a size of 3 allows indices 0 to 2.
  /// </summary>
  public double get_EmissiveSpectrum(uint a_index) {
    double ret = CxFModulePINVOKE.EmissiveSpectrum_get_EmissiveSpectrum(swigCPtr, a_index);
    return ret;
  }

  public elmx_error set_EmissiveSpectrum(uint a_index, double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.EmissiveSpectrum_set_EmissiveSpectrum(swigCPtr, a_index, a);
    return ret;
  }

  public elmx_error append_EmissiveSpectrum(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.EmissiveSpectrum_append_EmissiveSpectrum(swigCPtr, a);
    return ret;
  }

  /// <summary>
  /// Places a value at a_index in the list, as opposed to set_EmissiveSpectrum, which overwrites
  /// the value already there.
  /// </summary>
  public elmx_error insert_EmissiveSpectrum(uint a_index, double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.EmissiveSpectrum_insert_EmissiveSpectrum(swigCPtr, a_index, a);
    return ret;
  }

  /// <summary>
  /// Reports no status, so a caller cannot tell from this call whether a_index was in range.
  /// </summary>
  public void delete_EmissiveSpectrum(uint a_index) {
    CxFModulePINVOKE.EmissiveSpectrum_delete_EmissiveSpectrum(swigCPtr, a_index);
  }

  public void clear_EmissiveSpectrum() {
    CxFModulePINVOKE.EmissiveSpectrum_clear_EmissiveSpectrum(swigCPtr);
  }

  public uint size_EmissiveSpectrum() {
    uint ret = CxFModulePINVOKE.EmissiveSpectrum_size_EmissiveSpectrum(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Only forwards the native check; the meaning of the result comes from the native side.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.EmissiveSpectrum_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static and non-owning: the returned handle is never deleted through its wrapper, and null
  /// comes back when the native side returns a zero pointer.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.EmissiveSpectrum_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Passing null for ap_debug_error sends a null pointer, because s_debug_error.getCPtr is called
  /// with it.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.EmissiveSpectrum_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.EmissiveSpectrum_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Writes to a native output stream wrapper rather than a file, and rethrows a pending native
  /// exception.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.EmissiveSpectrum_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.EmissiveSpectrum_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.EmissiveSpectrum_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// The memory overloads pair a string with an explicit size, in the same way as the memory
  /// constructors.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.EmissiveSpectrum_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.EmissiveSpectrum_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// Reads from a c_any_info and rethrows a pending native exception, as the matching constructors
  /// do.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.EmissiveSpectrum_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.EmissiveSpectrum_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acts on the native object in place. The wrapper's handle and ownership flag do not change.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.EmissiveSpectrum_reset(swigCPtr);
  }

}

}

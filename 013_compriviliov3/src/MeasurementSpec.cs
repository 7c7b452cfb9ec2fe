/*
 * Wraps a native measurement-specification object in a managed class, and most members simply
 * forward the held native pointer to a CxFModulePINVOKE entry point. A wrapper either owns its
 * native object and deletes it on Dispose or finalization, which is the case for the public
 * constructors and clone, or only refers to one, which is the case for child wrappers such as the
 * one get_Device returns. Text fields come back as BSTRs that are copied and freed. Enum fields
 * cross as ints, and optional fields pair their get and set calls with isset and unset. Calls that
 * can raise a native error are followed by a SWIGPendingException check that rethrows the error in
 * managed code.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v3 {

  /**
   * Describes the  properties of a measurement operation and the objects that it
   * produces.
   *
   * If the set of data is to be the working set for a session then the measurement
   * operation should be carried out in the Process Color Space for the session.
   */
  public class MeasurementSpec : IDisposable {
    /// <summary>
    /// Native pointer for this wrapper. HandleRef keeps the wrapper from being collected while a
    /// native call is still using the pointer. After Dispose it holds IntPtr.Zero, and any later
    /// call then passes a null pointer to native code.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True only when this wrapper must delete its native object. Dispose clears it before
    /// deleting, so delete_MeasurementSpec runs at most once per object.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Adopts an existing native pointer; cMemoryOwn decides whether disposal deletes it. The
    /// public constructors pass true, and clone passes true when it gets a non-zero pointer.
    /// </summary>
    internal MeasurementSpec(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Null-safe pointer extraction: a null wrapper becomes a zero handle, so native calls that
    /// take an optional argument receive a null pointer rather than a managed exception.
    /// </summary>
    internal static HandleRef getCPtr(MeasurementSpec obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Finalizer path for wrappers that were never disposed; it runs the same Dispose logic, so an
    /// owned native object is still freed.
    /// </summary>
    ~MeasurementSpec() {
      Dispose();
    }

    /// <summary>
    /// Idempotent under the lock: the first call frees an owned native object and zeroes the
    /// handle, and later calls find the zero handle and skip straight to suppressing finalization.
    /// A non-owning wrapper only has its handle zeroed and never deletes anything.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // Ownership is dropped before the native delete, so a re-entrant or repeated Dispose
            // cannot free the same object twice.
            swigCMemOwn = false;
            CxFModulePINVOKE.delete_MeasurementSpec(swigCPtr);
          }
          // Zeroing the handle also covers non-owning wrappers, so after disposal neither kind
          // keeps a usable pointer.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// Creates and owns a fresh native object with default contents.
    /// </summary>
    public MeasurementSpec() : this(CxFModulePINVOKE.new_MeasurementSpec__SWIG_0(), true) {
    }

    /// <summary>
    /// Native copy of ar_rhs, owned by the new wrapper. A null ar_rhs is passed as a zero handle,
    /// and any error the native side reports is rethrown here after construction.
    /// </summary>
    public MeasurementSpec(MeasurementSpec ar_rhs) : this(CxFModulePINVOKE.new_MeasurementSpec__SWIG_1(MeasurementSpec.getCPtr(ar_rhs)), true) {
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns null when the native clone yields a zero pointer; otherwise the result is an
    /// independent, owning wrapper that must be disposed separately from this one.
    /// </summary>
    public virtual MeasurementSpec clone() {
      IntPtr cPtr = CxFModulePINVOKE.MeasurementSpec_clone(swigCPtr);
      MeasurementSpec ret = (cPtr == IntPtr.Zero) ? null : new MeasurementSpec(cPtr, true);
      return ret;
    }

    /// <summary>
    /// Exchanges the native contents of the two objects while each wrapper keeps its own pointer
    /// and ownership flag.
    /// </summary>
    public void swap(MeasurementSpec ar_rhs) {
      CxFModulePINVOKE.MeasurementSpec_swap(swigCPtr, MeasurementSpec.getCPtr(ar_rhs));
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Builds the object from a native XML reader and reports parse status through ap_error. Errors
    /// pending on the native side are rethrown.
    /// </summary>
    public MeasurementSpec(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_MeasurementSpec__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Loads from the named file, with status written through ap_error and details through
    /// ap_debug_error. Unlike the reader and copy constructors, it does not check for a pending
    /// native exception.
    /// </summary>
    public MeasurementSpec(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_MeasurementSpec__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    }

    public MeasurementSpec(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_MeasurementSpec__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    }

    /// <summary>
    /// Parses from a string buffer, where a_memory_size is the length the native side reads.
    /// </summary>
    public MeasurementSpec(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_MeasurementSpec__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    }

    public MeasurementSpec(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_MeasurementSpec__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    }

    /// <summary>
    /// Builds the object from a c_any_info holder. A native error is rethrown after construction,
    /// so the wrapper may already own an object when the exception surfaces.
    /// </summary>
    public MeasurementSpec(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_MeasurementSpec__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public MeasurementSpec(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_MeasurementSpec__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The native side returns a BSTR that this method takes over: it copies the BSTR into a
    /// managed string and then frees it. The same pattern is used by every string getter below.
    /// </summary>
    public string get_MeasurementType() {
      IntPtr ptr = CxFModulePINVOKE.MeasurementSpec_get_MeasurementType(swigCPtr);
      string ret = Marshal.PtrToStringBSTR(ptr);
      Marshal.FreeBSTR(ptr);
      return ret;
    }

    /// <summary>
    /// Stores the text form. The elmx_error result is the native status cast directly from its int
    /// value.
    /// </summary>
    public elmx_error set_MeasurementType(string a) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.MeasurementSpec_set_MeasurementType(swigCPtr, a);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Reads the native int and casts it to Eenum_MeasurementType without range checking, so an
    /// unexpected value passes through unchanged.
    /// </summary>
    public Eenum_MeasurementType getenum_MeasurementType() {
      Eenum_MeasurementType ret = (Eenum_MeasurementType)CxFModulePINVOKE.MeasurementSpec_getenum_MeasurementType(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Sends the enum as its int position, for example EMeasurementType__Spectrum_Emissive as 4.
    /// The bool result is the native success flag.
    /// </summary>
    public bool setenum_MeasurementType(Eenum_MeasurementType a_set) {
      bool ret = CxFModulePINVOKE.MeasurementSpec_setenum_MeasurementType(swigCPtr, (int)a_set);
      return ret;
    }

    /// <summary>
    /// Returns a wrapper created with ownership false, so disposing it never deletes the native
    /// GeometryChoice. This field has no isset or unset pair.
    /// </summary>
    public GeometryChoice get_GeometryChoice() {
      GeometryChoice ret = new GeometryChoice(CxFModulePINVOKE.MeasurementSpec_get_GeometryChoice__SWIG_0(swigCPtr), false);
      return ret;
    }

    /// <summary>
    /// Copies a into this object's field and returns a non-owning wrapper for the native result
    /// pointer. Native errors are rethrown before the return.
    /// </summary>
    public GeometryChoice assign_GeometryChoice(GeometryChoice a) {
      GeometryChoice ret = new GeometryChoice(CxFModulePINVOKE.MeasurementSpec_assign_GeometryChoice__SWIG_0(swigCPtr, GeometryChoice.getCPtr(a)), false);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public WavelengthRange get_WavelengthRange() {
      WavelengthRange ret = new WavelengthRange(CxFModulePINVOKE.MeasurementSpec_get_WavelengthRange__SWIG_0(swigCPtr), false);
      return ret;
    }

    public WavelengthRange assign_WavelengthRange(WavelengthRange a) {
      WavelengthRange ret = new WavelengthRange(CxFModulePINVOKE.MeasurementSpec_assign_WavelengthRange__SWIG_0(swigCPtr, WavelengthRange.getCPtr(a)), false);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Optional fields report presence separately from their value, so check isset before trusting
    /// a get.
    /// </summary>
    public bool isset_WavelengthRange() {
      bool ret = CxFModulePINVOKE.MeasurementSpec_isset_WavelengthRange(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Marks the optional WavelengthRange as absent; isset_WavelengthRange then reports its
    /// presence from the native side.
    /// </summary>
    public void unset_WavelengthRange() {
      CxFModulePINVOKE.MeasurementSpec_unset_WavelengthRange(swigCPtr);
    }

    public string get_LuminanceUnitsType() {
      IntPtr ptr = CxFModulePINVOKE.MeasurementSpec_get_LuminanceUnitsType(swigCPtr);
      string ret = Marshal.PtrToStringBSTR(ptr);
      Marshal.FreeBSTR(ptr);
      return ret;
    }

    public elmx_error set_LuminanceUnitsType(string a) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.MeasurementSpec_set_LuminanceUnitsType(swigCPtr, a);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Eenum_LuminanceUnitsType getenum_LuminanceUnitsType() {
      Eenum_LuminanceUnitsType ret = (Eenum_LuminanceUnitsType)CxFModulePINVOKE.MeasurementSpec_getenum_LuminanceUnitsType(swigCPtr);
      return ret;
    }

    public bool setenum_LuminanceUnitsType(Eenum_LuminanceUnitsType a_set) {
      bool ret = CxFModulePINVOKE.MeasurementSpec_setenum_LuminanceUnitsType(swigCPtr, (int)a_set);
      return ret;
    }

    public bool isset_LuminanceUnitsType() {
      bool ret = CxFModulePINVOKE.MeasurementSpec_isset_LuminanceUnitsType(swigCPtr);
      return ret;
    }

    public void unset_LuminanceUnitsType() {
      CxFModulePINVOKE.MeasurementSpec_unset_LuminanceUnitsType(swigCPtr);
    }

    public string get_CalibrationStandard() {
      IntPtr ptr = CxFModulePINVOKE.MeasurementSpec_get_CalibrationStandard(swigCPtr);
      string ret = Marshal.PtrToStringBSTR(ptr);
      Marshal.FreeBSTR(ptr);
      return ret;
    }

    public elmx_error set_CalibrationStandard(string a) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.MeasurementSpec_set_CalibrationStandard(swigCPtr, a);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool isset_CalibrationStandard() {
      bool ret = CxFModulePINVOKE.MeasurementSpec_isset_CalibrationStandard(swigCPtr);
      return ret;
    }

    public void unset_CalibrationStandard() {
      CxFModulePINVOKE.MeasurementSpec_unset_CalibrationStandard(swigCPtr);
    }

    public string get_Aperture() {
      IntPtr ptr = CxFModulePINVOKE.MeasurementSpec_get_Aperture(swigCPtr);
      string ret = Marshal.PtrToStringBSTR(ptr);
      Marshal.FreeBSTR(ptr);
      return ret;
    }

    public elmx_error set_Aperture(string a) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.MeasurementSpec_set_Aperture(swigCPtr, a);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool isset_Aperture() {
      bool ret = CxFModulePINVOKE.MeasurementSpec_isset_Aperture(swigCPtr);
      return ret;
    }

    public void unset_Aperture() {
      CxFModulePINVOKE.MeasurementSpec_unset_Aperture(swigCPtr);
    }

    public string get_Backing() {
      IntPtr ptr = CxFModulePINVOKE.MeasurementSpec_get_Backing(swigCPtr);
      string ret = Marshal.PtrToStringBSTR(ptr);
      Marshal.FreeBSTR(ptr);
      return ret;
    }

    public elmx_error set_Backing(string a) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.MeasurementSpec_set_Backing(swigCPtr, a);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool isset_Backing() {
      bool ret = CxFModulePINVOKE.MeasurementSpec_isset_Backing(swigCPtr);
      return ret;
    }

    public void unset_Backing() {
      CxFModulePINVOKE.MeasurementSpec_unset_Backing(swigCPtr);
    }

    /// <summary>
    /// Boolean field marshalled directly, with no BSTR handling. Its setter returns status without
    /// a pending-exception check.
    /// </summary>
    public bool get_BandpassCorrected() {
      bool ret = CxFModulePINVOKE.MeasurementSpec_get_BandpassCorrected(swigCPtr);
      return ret;
    }

    public elmx_error set_BandpassCorrected(bool a) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.MeasurementSpec_set_BandpassCorrected(swigCPtr, a);
      return ret;
    }

    public bool isset_BandpassCorrected() {
      bool ret = CxFModulePINVOKE.MeasurementSpec_isset_BandpassCorrected(swigCPtr);
      return ret;
    }

    public void unset_BandpassCorrected() {
      CxFModulePINVOKE.MeasurementSpec_unset_BandpassCorrected(swigCPtr);
    }

    /// <summary>
    /// Non-owning wrapper, like get_GeometryChoice; Device is optional, so pair reads with
    /// isset_Device.
    /// </summary>
    public Device get_Device() {
      Device ret = new Device(CxFModulePINVOKE.MeasurementSpec_get_Device__SWIG_0(swigCPtr), false);
      return ret;
    }

    public Device assign_Device(Device a) {
      Device ret = new Device(CxFModulePINVOKE.MeasurementSpec_assign_Device__SWIG_0(swigCPtr, Device.getCPtr(a)), false);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool isset_Device() {
      bool ret = CxFModulePINVOKE.MeasurementSpec_isset_Device(swigCPtr);
      return ret;
    }

    public void unset_Device() {
      CxFModulePINVOKE.MeasurementSpec_unset_Device(swigCPtr);
    }

    public bool is_occurs_ok() {
      bool ret = CxFModulePINVOKE.MeasurementSpec_is_occurs_ok(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Static accessor that needs no instance. It returns null for a zero pointer and otherwise a
    /// non-owning wrapper.
    /// </summary>
    public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
      IntPtr cPtr = CxFModulePINVOKE.MeasurementSpec_ns_map();
      SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
      return ret;
    }

    /// <summary>
    /// Writes this object to the named file and returns the native status; debug details go through
    /// ap_debug_error.
    /// </summary>
    public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.MeasurementSpec_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
      return ret;
    }

    public elmx_error marshal(string ac_file_name) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.MeasurementSpec_marshal__SWIG_1(swigCPtr, ac_file_name);
      return ret;
    }

    /// <summary>
    /// Writes to a native output stream. Unlike the file overloads, it rethrows a pending native
    /// exception.
    /// </summary>
    public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.MeasurementSpec_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Reads into this existing object from the named file rather than constructing a new one.
    /// </summary>
    public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.MeasurementSpec_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
      return ret;
    }

    public elmx_error unmarshal(string ac_file_name) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.MeasurementSpec_unmarshal__SWIG_1(swigCPtr, ac_file_name);
      return ret;
    }

    /// <summary>
    /// Parses a_memory_size characters of ap_memory into this object.
    /// </summary>
    public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.MeasurementSpec_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
      return ret;
    }

    public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.MeasurementSpec_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
      return ret;
    }

    /// <summary>
    /// Fills this object from a c_any_info holder and rethrows pending native errors.
    /// </summary>
    public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.MeasurementSpec_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public elmx_error unmarshal(c_any_info ar_any_info) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.MeasurementSpec_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Clears the native contents in place; the wrapper keeps its pointer and ownership.
    /// </summary>
    public void reset() {
      CxFModulePINVOKE.MeasurementSpec_reset(swigCPtr);
    }

    /// <summary>
    /// Members take implicit values 0 upward and are cast to and from native ints, so their order
    /// must match the native enumeration.
    /// </summary>
    public enum Eenum_LuminanceUnitsType {
      ELuminanceUnitsType_unknown,
      ELuminanceUnitsType__normalized,
      ELuminanceUnitsType__fL,
      ELuminanceUnitsType__cd_slash_ft2,
      ELuminanceUnitsType__cd_slash_m2
    }

    /// <summary>
    /// EMeasurementType_unknown (0) and EMeasurementType__Unknown (15) are distinct values, and
    /// code that tests for an unknown type has to handle both.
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
      EMeasurementType__Spectrum_Custom,
      EMeasurementType__MonochromeSingle,
      EMeasurementType__MonochromeAverage,
      EMeasurementType__MonochromeSampleSet,
      EMeasurementType__PolychromeSingle,
      EMeasurementType__PolychromeAverage,
      EMeasurementType__PolychromeSampleSet,
      EMeasurementType__Unknown
    }
  }
}

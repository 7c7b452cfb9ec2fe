/*
 * Wraps a native colour record holding CMYK values, optional name and specification strings, and a
 * list of spot colours, behind a managed class. Each instance method passes the native pointer in
 * swigCPtr to a matching CxFModulePINVOKE function and converts the result to managed types.
 * Public constructors and clone produce wrappers that own their native object, while wrappers
 * returned for spot colours or the namespace map do not. Dispose, or the finalizer, deletes an
 * owned native object once. After a call that can raise a native exception, the queued
 * SWIGPendingException is rethrown before the result is returned.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v3 {

public class ColorCMYKPlusN : IDisposable {
  /// <summary>
  /// HandleRef pairs the native pointer with this wrapper, so the wrapper is not collected while a
  /// native call using the pointer is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. Public constructors and clone set it true;
  /// get_SpotColor, back_SpotColor and assign_SpotColor build their wrappers with false.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps a pointer already obtained from native code; cMemoryOwn decides whether this wrapper
  /// will later delete it.
  /// </summary>
  internal ColorCMYKPlusN(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so a null argument reaches native code as a null pointer instead
  /// of throwing here.
  /// </summary>
  internal static HandleRef getCPtr(ColorCMYKPlusN obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// An owned native object that was never disposed explicitly is still deleted when the wrapper is
  /// collected.
  /// </summary>
  ~ColorCMYKPlusN() {
    Dispose();
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete and then zeroing the handle make any later call,
  /// including one from the finalizer, do nothing. The lock keeps two threads from deleting the
  /// same pointer. A non-owning wrapper only drops its handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ColorCMYKPlusN(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ColorCMYKPlusN() : this(CxFModulePINVOKE.new_ColorCMYKPlusN__SWIG_0(), true) {
  }

  /// <summary>
  /// Creates a native copy of ar_rhs that the new wrapper owns. Exceptions queued by native code
  /// during the copy are rethrown here.
  /// </summary>
  public ColorCMYKPlusN(ColorCMYKPlusN ar_rhs) : this(CxFModulePINVOKE.new_ColorCMYKPlusN__SWIG_1(ColorCMYKPlusN.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ColorCMYKPlusN clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorCMYKPlusN_clone(swigCPtr);
    // The returned wrapper is created with ownership true, so disposing it deletes the
    // native copy. A zero pointer gives null.
    ColorCMYKPlusN ret = (cPtr == IntPtr.Zero) ? null : new ColorCMYKPlusN(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Exchanges contents on the native side; each wrapper keeps its own pointer and ownership flag.
  /// </summary>
  public void swap(ColorCMYKPlusN ar_rhs) {
    CxFModulePINVOKE.ColorCMYKPlusN_swap(swigCPtr, ColorCMYKPlusN.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the object from an XML reader and rethrows any queued native exception afterwards.
  /// </summary>
  public ColorCMYKPlusN(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorCMYKPlusN__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The file-name and memory overloads below do not check SWIGPendingException after construction.
  /// </summary>
  public ColorCMYKPlusN(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorCMYKPlusN__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorCMYKPlusN(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorCMYKPlusN__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// The text is passed along with an explicit a_memory_size instead of a length derived here.
  /// </summary>
  public ColorCMYKPlusN(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorCMYKPlusN__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorCMYKPlusN(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorCMYKPlusN__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  public ColorCMYKPlusN(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorCMYKPlusN__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorCMYKPlusN(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorCMYKPlusN__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native code returns a BSTR, which is copied into a managed string and then freed, so each call
  /// allocates a new string and the caller keeps only the managed copy.
  /// </summary>
  public string get_ProfileSpecification() {
    IntPtr p = CxFModulePINVOKE.ColorCMYKPlusN_get_ProfileSpecification(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(p);
    Marshal.FreeBSTR(p);
    return ret;
  }

  /// <summary>
  /// The native status value is cast to elmx_error; a queued native exception is thrown instead of
  /// returning that status.
  /// </summary>
  public elmx_error set_ProfileSpecification(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYKPlusN_set_ProfileSpecification(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// isset and unset report and clear whether this optional field is present.
  /// </summary>
  public bool isset_ProfileSpecification() {
    bool ret = CxFModulePINVOKE.ColorCMYKPlusN_isset_ProfileSpecification(swigCPtr);
    return ret;
  }

  public void unset_ProfileSpecification() {
    CxFModulePINVOKE.ColorCMYKPlusN_unset_ProfileSpecification(swigCPtr);
  }

  public string get_Name() {
    IntPtr p = CxFModulePINVOKE.ColorCMYKPlusN_get_Name(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(p);
    Marshal.FreeBSTR(p);
    return ret;
  }

  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYKPlusN_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorCMYKPlusN_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ColorCMYKPlusN_unset_Name(swigCPtr);
  }

  public string get_ColorSpecification() {
    IntPtr p = CxFModulePINVOKE.ColorCMYKPlusN_get_ColorSpecification(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(p);
    Marshal.FreeBSTR(p);
    return ret;
  }

  /// <summary>
  /// ColorSpecification has a getter and setter here but no isset or unset pair.
  /// </summary>
  public elmx_error set_ColorSpecification(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYKPlusN_set_ColorSpecification(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double get_Cyan() {
    double ret = CxFModulePINVOKE.ColorCMYKPlusN_get_Cyan(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The colour setters return the native status without checking for a pending exception.
  /// </summary>
  public elmx_error set_Cyan(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYKPlusN_set_Cyan(swigCPtr, a);
    return ret;
  }

  public double get_Magenta() {
    double ret = CxFModulePINVOKE.ColorCMYKPlusN_get_Magenta(swigCPtr);
    return ret;
  }

  public elmx_error set_Magenta(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYKPlusN_set_Magenta(swigCPtr, a);
    return ret;
  }

  public double get_Yellow() {
    double ret = CxFModulePINVOKE.ColorCMYKPlusN_get_Yellow(swigCPtr);
    return ret;
  }

  public elmx_error set_Yellow(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYKPlusN_set_Yellow(swigCPtr, a);
    return ret;
  }

  public double get_Black() {
    double ret = CxFModulePINVOKE.ColorCMYKPlusN_get_Black(swigCPtr);
    return ret;
  }

  public elmx_error set_Black(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYKPlusN_set_Black(swigCPtr, a);
    return ret;
  }

  /// <summary>
  /// The wrapper is created with ownership false, so disposing it leaves the native spot colour in
  /// place; its lifetime is governed by native code, not by this wrapper.
  /// </summary>
  public SpotColorType get_SpotColor(uint a_index) {
    SpotColorType ret = new SpotColorType(CxFModulePINVOKE.ColorCMYKPlusN_get_SpotColor__SWIG_0(swigCPtr, a_index), false);
    return ret;
  }

  /// <summary>
  /// Without an argument an entry is appended natively; the overload below passes an existing
  /// SpotColorType pointer instead.
  /// </summary>
  public elmx_error append_SpotColor() {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYKPlusN_append_SpotColor__SWIG_0(swigCPtr);
    return ret;
  }

  public elmx_error append_SpotColor(SpotColorType a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYKPlusN_append_SpotColor__SWIG_1(swigCPtr, SpotColorType.getCPtr(a_p));
    return ret;
  }

  /// <summary>
  /// The last spot colour, wrapped without ownership like get_SpotColor.
  /// </summary>
  public SpotColorType back_SpotColor() {
    SpotColorType ret = new SpotColorType(CxFModulePINVOKE.ColorCMYKPlusN_back_SpotColor(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Inserts at a_index; the second overload supplies the element to insert.
  /// </summary>
  public elmx_error insert_SpotColor(uint a_index) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYKPlusN_insert_SpotColor__SWIG_0(swigCPtr, a_index);
    return ret;
  }

  public elmx_error insert_SpotColor(uint a_index, SpotColorType a_p) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYKPlusN_insert_SpotColor__SWIG_1(swigCPtr, a_index, SpotColorType.getCPtr(a_p));
    return ret;
  }

  public void delete_SpotColor(uint a_index) {
    CxFModulePINVOKE.ColorCMYKPlusN_delete_SpotColor(swigCPtr, a_index);
  }

  public void clear_SpotColor() {
    CxFModulePINVOKE.ColorCMYKPlusN_clear_SpotColor(swigCPtr);
  }

  /// <summary>
  /// Returns a non-owning wrapper from the native assignment and rethrows any queued native
  /// exception first.
  /// </summary>
  public SpotColorType assign_SpotColor(uint a_index, SpotColorType a) {
    SpotColorType ret = new SpotColorType(CxFModulePINVOKE.ColorCMYKPlusN_assign_SpotColor__SWIG_0(swigCPtr, a_index, SpotColorType.getCPtr(a)), false);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The count is read from native code on every call, so it reflects appends, inserts, deletes and
  /// clears made through any wrapper.
  /// </summary>
  public uint size_SpotColor() {
    uint ret = CxFModulePINVOKE.ColorCMYKPlusN_size_SpotColor(swigCPtr);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorCMYKPlusN_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static, so it uses no instance pointer. A zero pointer gives null; otherwise the wrapper does
  /// not own the map.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.ColorCMYKPlusN_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Writes to a named file; the overload with s_debug_error also passes that object's pointer, and
  /// neither checks for a pending exception.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYKPlusN_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYKPlusN_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// The stream overload is the only marshal variant that rethrows a queued native exception.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYKPlusN_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads into this existing object from a file, optionally with a debug-error object.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYKPlusN_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYKPlusN_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Reads from in-memory text whose size is given by a_memory_size.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYKPlusN_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYKPlusN_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// The c_any_info overloads rethrow a queued native exception; the file and memory overloads do
  /// not.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYKPlusN_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorCMYKPlusN_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native reset of this object; the wrapper keeps its pointer and ownership.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.ColorCMYKPlusN_reset(swigCPtr);
  }
}

}

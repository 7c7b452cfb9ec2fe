/*
 * Wraps a native Illuminant object through a HandleRef and routes its member calls through
 * CxFModulePINVOKE. It holds a name, three doubles X, Y and Z, and an illuminant value readable as
 * text or as a nested enum. Public constructors and clone own their native object, and Dispose or
 * the finalizer deletes it at most once. The lifecycle, marshal and unmarshal calls follow the
 * same pattern as Device. Only some calls raise exceptions left pending by native code.
 */
namespace com.privilio.v3 {

using System;
using System.Runtime.InteropServices;

public class Illuminant : IDisposable {
  /// <summary>
  /// Native address paired with this wrapper. The HandleRef keeps the wrapper alive during each
  /// native call, and Dispose replaces it with a zero handle.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Set when this wrapper must delete the native object. It is cleared before the delete, so a
  /// repeated Dispose frees nothing.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores the pointer and the ownership flag. The flag decides only whether Dispose deletes the
  /// object.
  /// </summary>
  internal Illuminant(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null Illuminant to a zero handle, so native calls receive a null pointer instead of the
  /// wrapper throwing.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Illuminant obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Reached only when Dispose was not called first, because Dispose suppresses finalization.
  /// </summary>
  ~Illuminant() {
    Dispose();
  }

  /// <summary>
  /// Serialised on the instance so the finalizer and an explicit call cannot both delete. After it
  /// runs, member calls pass a zero handle to native code.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_Illuminant(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a blank native object owned by this wrapper.
  /// </summary>
  public Illuminant() : this(CxFModulePINVOKE.new_Illuminant__SWIG_0(), true) {
  }

  /// <summary>
  /// Copy constructor. Any pending native exception is thrown after the handle is stored, so an
  /// object it produced is still freed later.
  /// </summary>
  public Illuminant(Illuminant ar_rhs) : this(CxFModulePINVOKE.new_Illuminant__SWIG_1(Illuminant.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper owns its pointer and deletes it on dispose.
  /// </summary>
  public virtual Illuminant clone() {
    // A zero native result gives null instead of a wrapper.
    global::System.IntPtr cPtr = CxFModulePINVOKE.Illuminant_clone(swigCPtr);
    Illuminant ret = (cPtr == global::System.IntPtr.Zero) ? null : new Illuminant(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Both handles go to the native swap, and neither wrapper's handle or ownership flag changes.
  /// </summary>
  public void swap(Illuminant ar_rhs) {
    CxFModulePINVOKE.Illuminant_swap(swigCPtr, Illuminant.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reader constructor. A pending native exception is thrown after the wrapper takes ownership.
  /// </summary>
  public Illuminant(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Illuminant__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// File-name and memory constructors never check for a pending exception.
  /// </summary>
  public Illuminant(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Illuminant__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public Illuminant(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Illuminant__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// a_memory_size is forwarded as given and is not checked against the string length here.
  /// </summary>
  public Illuminant(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Illuminant__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public Illuminant(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Illuminant__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// The c_any_info constructors throw any pending native exception.
  /// </summary>
  public Illuminant(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Illuminant__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Illuminant(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Illuminant__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies the returned BSTR into a managed string before freeing it, so the result stays valid.
  /// </summary>
  public string get_Name() {
    IntPtr _strPtr = CxFModulePINVOKE.Illuminant_get_Name(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(_strPtr);
    Marshal.FreeBSTR(_strPtr);
    return ret;
  }

  /// <summary>
  /// Returns the native status as elmx_error, unless a pending exception is thrown first.
  /// </summary>
  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Illuminant_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// True while Name holds a value. unset_Name clears it.
  /// </summary>
  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.Illuminant_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.Illuminant_unset_Name(swigCPtr);
  }

  /// <summary>
  /// Doubles come back by value, so no freeing is needed as it is for the string getters.
  /// </summary>
  public double get_X() {
    double ret = CxFModulePINVOKE.Illuminant_get_X(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The numeric setters return the native status and never check for a pending exception.
  /// </summary>
  public elmx_error set_X(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Illuminant_set_X(swigCPtr, a);
    return ret;
  }

  /// <summary>
  /// The X, Y and Z fields each have their own isset and unset pair.
  /// </summary>
  public bool isset_X() {
    bool ret = CxFModulePINVOKE.Illuminant_isset_X(swigCPtr);
    return ret;
  }

  public void unset_X() {
    CxFModulePINVOKE.Illuminant_unset_X(swigCPtr);
  }

  public double get_Y() {
    double ret = CxFModulePINVOKE.Illuminant_get_Y(swigCPtr);
    return ret;
  }

  public elmx_error set_Y(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Illuminant_set_Y(swigCPtr, a);
    return ret;
  }

  public bool isset_Y() {
    bool ret = CxFModulePINVOKE.Illuminant_isset_Y(swigCPtr);
    return ret;
  }

  public void unset_Y() {
    CxFModulePINVOKE.Illuminant_unset_Y(swigCPtr);
  }

  public double get_Z() {
    double ret = CxFModulePINVOKE.Illuminant_get_Z(swigCPtr);
    return ret;
  }

  public elmx_error set_Z(double a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Illuminant_set_Z(swigCPtr, a);
    return ret;
  }

  public bool isset_Z() {
    bool ret = CxFModulePINVOKE.Illuminant_isset_Z(swigCPtr);
    return ret;
  }

  public void unset_Z() {
    CxFModulePINVOKE.Illuminant_unset_Z(swigCPtr);
  }

  /// <summary>
  /// Returns the illuminant as text, using the same BSTR copy-and-free pattern.
  /// </summary>
  public string get_Illuminant() {
    IntPtr _strPtr = CxFModulePINVOKE.Illuminant_get_Illuminant(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(_strPtr);
    Marshal.FreeBSTR(_strPtr);
    return ret;
  }

  public elmx_error set_Illuminant(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Illuminant_set_Illuminant(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An unchecked cast from the native int. A value above 34 converts but matches no named member.
  /// </summary>
  public Eenum_Illuminant getenum_Illuminant() {
    Eenum_Illuminant ret = (Eenum_Illuminant)CxFModulePINVOKE.Illuminant_getenum_Illuminant(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Sends the member's int, for example 7 for EIlluminant__D65, and returns the native bool.
  /// </summary>
  public bool setenum_Illuminant(Eenum_Illuminant a_set) {
    bool ret = CxFModulePINVOKE.Illuminant_setenum_Illuminant(swigCPtr, (int)a_set);
    return ret;
  }

  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.Illuminant_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static call. A zero pointer gives null, and any other pointer is wrapped as non-owning, so
  /// disposing it frees nothing.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    global::System.IntPtr cPtr = CxFModulePINVOKE.Illuminant_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The file-name marshal overloads return the native status without checking for a pending
  /// exception.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Illuminant_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Illuminant_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Stream overload, the only marshal variant that throws a pending exception.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Illuminant_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Loads into this instance and keeps its handle and ownership.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Illuminant_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Illuminant_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// Memory overloads forward the buffer and a_memory_size unchanged.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Illuminant_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Illuminant_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// The c_any_info overloads throw a pending native exception.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Illuminant_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.Illuminant_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards reset to the native object.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.Illuminant_reset(swigCPtr);
  }

  /// <summary>
  /// There are 35 members with implicit values 0 to 34 in declaration order, for example
  /// EIlluminant__Custom is 23. Inserting or reordering members shifts the ints passed by setenum
  /// and getenum.
  /// </summary>
  public enum Eenum_Illuminant {
    EIlluminant_unknown,
    EIlluminant__A,
    EIlluminant__B,
    EIlluminant__C,
    EIlluminant__D50,
    EIlluminant__D55,
    EIlluminant__D60,
    EIlluminant__D65,
    EIlluminant__D75,
    EIlluminant__E,
    EIlluminant__F2,
    EIlluminant__F3,
    EIlluminant__F7,
    EIlluminant__F9,
    EIlluminant__F10,
    EIlluminant__F11,
    EIlluminant__F12,
    EIlluminant__9300,
    EIlluminant__TL84,
    EIlluminant__TL83,
    EIlluminant__UL30,
    EIlluminant__UL35,
    EIlluminant__UL50,
    EIlluminant__Custom,
    EIlluminant__F1,
    EIlluminant__F4,
    EIlluminant__F5,
    EIlluminant__F6,
    EIlluminant__F8,
    EIlluminant__FL3_dot_7,
    EIlluminant__D50_minus_M2,
    EIlluminant__LED_minus_B1,
    EIlluminant__LED_minus_B3,
    EIlluminant__LED_minus_B5,
    EIlluminant__LED_minus_BH1
  }

}

}

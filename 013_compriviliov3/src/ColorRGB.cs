/*
 * Wraps a native object that exposes Name, ColorSpecification, ProfileSpecification, MaxRange and
 * R, G, B fields behind a managed IDisposable, and forwards each operation to CxFModulePINVOKE
 * with the stored native pointer. The public constructors allocate a new native object that the
 * wrapper owns. The internal constructor adopts an existing pointer with an ownership flag chosen
 * by the caller. Dispose, whether called directly or from the finalizer, deletes only owned
 * objects. Setters and the marshal/unmarshal overloads report their outcome as elmx_error values,
 * and several calls check SWIGPendingException afterwards to rethrow an exception the native side
 * recorded.
 */
using System;
using System.Runtime.InteropServices;

namespace com.privilio.v3 {
using System;
using System.Runtime.InteropServices;

public class ColorRGB : IDisposable {
  /// <summary>
  /// Native pointer held in a HandleRef paired with this wrapper, so the wrapper stays reachable
  /// while a P/Invoke call that uses it is running; it is replaced by a zero handle once Dispose
  /// has run.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before deleting, so a
  /// second Dispose cannot delete the same object again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer without copying it. With cMemoryOwn false, Dispose leaves
  /// the object alone for its other owner; with true, Dispose deletes it.
  /// </summary>
  internal ColorRGB(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so the native call receives a null pointer instead of a
  /// NullReferenceException being thrown here.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ColorRGB obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Reached only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~ColorRGB() {
    Dispose();
  }

  /// <summary>
  /// Trace for an owned wrapper: the first call deletes the native object and zeroes the handle,
  /// and a second call finds the zero handle and goes straight to SuppressFinalize. A non-owning
  /// wrapper only zeroes its handle and leaves the native object alive.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CxFModulePINVOKE.delete_ColorRGB(swigCPtr);
        }
        // From here on, every forwarding method passes a zero pointer to the native side.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Allocates a fresh native object and takes ownership of it.
  /// </summary>
  public ColorRGB() : this(CxFModulePINVOKE.new_ColorRGB__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies ar_rhs into a new owned native object. A null ar_rhs is passed as a null pointer, and
  /// any exception recorded during the copy is rethrown on the next line.
  /// </summary>
  public ColorRGB(ColorRGB ar_rhs) : this(CxFModulePINVOKE.new_ColorRGB__SWIG_1(ColorRGB.getCPtr(ar_rhs)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ColorRGB clone() {
    IntPtr cPtr = CxFModulePINVOKE.ColorRGB_clone(swigCPtr);
    // The clone is wrapped with ownership, so this wrapper deletes it on Dispose; a zero pointer
    // yields null.
    ColorRGB ret = (cPtr == IntPtr.Zero) ? null : new ColorRGB(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Neither wrapper's pointer nor its ownership flag changes here; only the native call acts on
  /// the two objects.
  /// </summary>
  public void swap(ColorRGB ar_rhs) {
    CxFModulePINVOKE.ColorRGB_swap(swigCPtr, ColorRGB.getCPtr(ar_rhs));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A constructor cannot return an elmx_error the way unmarshal does, so any status from these
  /// loading constructors can only come back through the ap_error pointer handed to the native
  /// side.
  /// </summary>
  public ColorRGB(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorRGB__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The overload without ap_debug_error calls a separate native entry point rather than passing a
  /// null debug pointer.
  /// </summary>
  public ColorRGB(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorRGB__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorRGB(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorRGB__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// The buffer size is passed separately from the string rather than computed from its length
  /// here.
  /// </summary>
  public ColorRGB(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorRGB__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
  }

  public ColorRGB(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorRGB__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
  }

  /// <summary>
  /// Builds the object from an any-info source, and rethrows an exception the native side recorded
  /// during construction.
  /// </summary>
  public ColorRGB(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorRGB__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorRGB(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorRGB__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native call returns a BSTR. This method frees it after copying it into a managed string,
  /// so the caller receives only the managed copy.
  /// </summary>
  public string get_Name() {
    IntPtr cPtr = CxFModulePINVOKE.ColorRGB_get_Name(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  /// <summary>
  /// Returns the native status as elmx_error. If the native side recorded an exception during the
  /// call, that exception is thrown instead of the status being returned.
  /// </summary>
  public elmx_error set_Name(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRGB_set_Name(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name, ProfileSpecification and MaxRange have isset/unset pairs here; ColorSpecification, R, G
  /// and B expose only get and set.
  /// </summary>
  public bool isset_Name() {
    bool ret = CxFModulePINVOKE.ColorRGB_isset_Name(swigCPtr);
    return ret;
  }

  public void unset_Name() {
    CxFModulePINVOKE.ColorRGB_unset_Name(swigCPtr);
  }

  public string get_ColorSpecification() {
    IntPtr cPtr = CxFModulePINVOKE.ColorRGB_get_ColorSpecification(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_ColorSpecification(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRGB_set_ColorSpecification(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string get_ProfileSpecification() {
    IntPtr cPtr = CxFModulePINVOKE.ColorRGB_get_ProfileSpecification(swigCPtr);
    string ret = Marshal.PtrToStringBSTR(cPtr);
    Marshal.FreeBSTR(cPtr);
    return ret;
  }

  public elmx_error set_ProfileSpecification(string a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRGB_set_ProfileSpecification(swigCPtr, a);
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isset_ProfileSpecification() {
    bool ret = CxFModulePINVOKE.ColorRGB_isset_ProfileSpecification(swigCPtr);
    return ret;
  }

  public void unset_ProfileSpecification() {
    CxFModulePINVOKE.ColorRGB_unset_ProfileSpecification(swigCPtr);
  }

  /// <summary>
  /// MaxRange and the R, G and B components cross the native boundary as 16-bit signed shorts.
  /// </summary>
  public short get_MaxRange() {
    short ret = CxFModulePINVOKE.ColorRGB_get_MaxRange(swigCPtr);
    return ret;
  }

  /// <summary>
  /// No pending-exception check follows this call, so the returned status is the only way a problem
  /// is reported.
  /// </summary>
  public elmx_error set_MaxRange(short a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRGB_set_MaxRange(swigCPtr, a);
    return ret;
  }

  public bool isset_MaxRange() {
    bool ret = CxFModulePINVOKE.ColorRGB_isset_MaxRange(swigCPtr);
    return ret;
  }

  public void unset_MaxRange() {
    CxFModulePINVOKE.ColorRGB_unset_MaxRange(swigCPtr);
  }

  public short get_R() {
    short ret = CxFModulePINVOKE.ColorRGB_get_R(swigCPtr);
    return ret;
  }

  public elmx_error set_R(short a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRGB_set_R(swigCPtr, a);
    return ret;
  }

  public short get_G() {
    short ret = CxFModulePINVOKE.ColorRGB_get_G(swigCPtr);
    return ret;
  }

  public elmx_error set_G(short a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRGB_set_G(swigCPtr, a);
    return ret;
  }

  public short get_B() {
    short ret = CxFModulePINVOKE.ColorRGB_get_B(swigCPtr);
    return ret;
  }

  public elmx_error set_B(short a) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRGB_set_B(swigCPtr, a);
    return ret;
  }

  /// <summary>
  /// The result is computed entirely on the native side; nothing is checked in managed code.
  /// </summary>
  public bool is_occurs_ok() {
    bool ret = CxFModulePINVOKE.ColorRGB_is_occurs_ok(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static, so no instance pointer is passed. The result is wrapped without ownership, so
  /// disposing it never deletes the native map, and a zero pointer yields null.
  /// </summary>
  public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
    IntPtr cPtr = CxFModulePINVOKE.ColorRGB_ns_map();
    SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Writes to the named file and reports the outcome only through the returned elmx_error.
  /// </summary>
  public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRGB_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error marshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRGB_marshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// A null ar_sos reaches the native side as a null pointer. A pending native exception is
  /// rethrown before the status is returned.
  /// </summary>
  public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRGB_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Loads into this existing native object rather than creating a new one, so the wrapper's
  /// pointer and ownership stay as they were.
  /// </summary>
  public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRGB_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ac_file_name) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRGB_unmarshal__SWIG_1(swigCPtr, ac_file_name);
    return ret;
  }

  /// <summary>
  /// The memory overloads take the buffer as a string plus a separate size.
  /// </summary>
  public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRGB_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
    return ret;
  }

  public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRGB_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
    return ret;
  }

  /// <summary>
  /// Unlike the file and memory overloads, the any-info overloads rethrow a pending native
  /// exception.
  /// </summary>
  public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRGB_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public elmx_error unmarshal(c_any_info ar_any_info) {
    elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorRGB_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
    if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acts on the native object only. The wrapper keeps its pointer and ownership flag, so it stays
  /// usable and still deletes the object on Dispose.
  /// </summary>
  public void reset() {
    CxFModulePINVOKE.ColorRGB_reset(swigCPtr);
  }

}

}

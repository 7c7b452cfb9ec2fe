/*
 * Wraps a native BRDF angle record behind an IDisposable handle. Each instance holds a pointer
 * into native memory and a flag saying whether it must free that memory, and every method passes
 * the pointer to a matching CxFModulePINVOKE entry point. Constructors create the native object
 * empty, as a copy, or by reading an XML reader, a file, an in-memory string or an any-info value,
 * then pass the pointer to the internal constructor with ownership. Accessors handle the Notation,
 * IlluminationAngle, Aspecular and optional Azimuth fields, while marshal and unmarshal move the
 * whole record to and from files, streams or memory.
 */
namespace com.privilio.v3 {
  using global::System;
  using global::System.Runtime.InteropServices;

  public class BRDFAngle : global::System.IDisposable {
    /// <summary>
    /// Native pointer paired with this wrapper. HandleRef keeps the wrapper reachable for the
    /// length of each native call, so the finalizer cannot delete the object while a call is still
    /// using it. Dispose sets it to zero.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native object. Wrappers built with false only view
    /// memory that something else deletes.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Every public constructor and clone route through here. cMemoryOwn decides whether Dispose
    /// will later delete the native object.
    /// </summary>
    internal BRDFAngle(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Lets other wrappers pass this object to native code. A null argument becomes a zero handle
    /// instead of throwing, so the native side receives a null pointer.
    /// </summary>
    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(BRDFAngle obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Calls Dispose if the caller never did, so an owned native object is still deleted when the
    /// wrapper is collected.
    /// </summary>
    ~BRDFAngle() {
      Dispose();
    }

    /// <summary>
    /// Safe to repeat: the ownership flag is cleared before the delete and the handle is zeroed
    /// after it, so a second call finds a zero handle and does nothing. A non-owning wrapper only
    /// forgets its pointer and frees nothing. The lock stops two concurrent Dispose calls on one
    /// object from both reaching the delete.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CxFModulePINVOKE.delete_BRDFAngle(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// Creates an empty native record that this wrapper owns.
    /// </summary>
    public BRDFAngle() : this(CxFModulePINVOKE.new_BRDFAngle__SWIG_0(), true) {
    }

    /// <summary>
    /// Makes a native copy of ar_rhs. A null ar_rhs is passed as a zero pointer, and any exception
    /// the native copy left pending is rethrown here.
    /// </summary>
    public BRDFAngle(BRDFAngle ar_rhs) : this(CxFModulePINVOKE.new_BRDFAngle__SWIG_1(BRDFAngle.getCPtr(ar_rhs)), true) {
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual BRDFAngle clone() {
      IntPtr cPtr = CxFModulePINVOKE.BRDFAngle_clone(swigCPtr);
      // The clone is wrapped with ownership, so disposing it frees the native copy.
      BRDFAngle ret = (cPtr == IntPtr.Zero) ? null : new BRDFAngle(cPtr, true);
      return ret;
    }

    /// <summary>
    /// Exchanges contents with ar_rhs on the native side. Neither wrapper's pointer or ownership
    /// flag changes in managed code.
    /// </summary>
    public void swap(BRDFAngle ar_rhs) {
      CxFModulePINVOKE.BRDFAngle_swap(swigCPtr, BRDFAngle.getCPtr(ar_rhs));
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The error argument is passed by pointer because a constructor has no return value to carry a
    /// status. A pending native exception is rethrown after the object is built.
    /// </summary>
    public BRDFAngle(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_BRDFAngle__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Reads the record from the named file. This overload also passes a debug-error object, and
    /// the next one omits it.
    /// </summary>
    public BRDFAngle(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_BRDFAngle__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    }

    public BRDFAngle(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_BRDFAngle__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    }

    /// <summary>
    /// Reads the record from ap_memory, with a_memory_size giving the length handed to the native
    /// reader.
    /// </summary>
    public BRDFAngle(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_BRDFAngle__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
    }

    public BRDFAngle(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_BRDFAngle__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
    }

    /// <summary>
    /// Builds the record from an any-info value and rethrows any pending native exception.
    /// </summary>
    public BRDFAngle(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_BRDFAngle__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public BRDFAngle(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_BRDFAngle__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The native call returns a BSTR that this method owns. It is copied into a managed string and
    /// then freed, so the raw pointer is never used again.
    /// </summary>
    public string get_Notation() {
      IntPtr ptr = CxFModulePINVOKE.BRDFAngle_get_Notation(swigCPtr);
      string ret = Marshal.PtrToStringBSTR(ptr);
      Marshal.FreeBSTR(ptr);
      return ret;
    }

    /// <summary>
    /// Returns the native status as elmx_error instead of throwing. Only an exception left pending
    /// by the native call becomes a managed throw.
    /// </summary>
    public elmx_error set_Notation(string a) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.BRDFAngle_set_Notation(swigCPtr, a);
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public double get_IlluminationAngle() {
      double ret = CxFModulePINVOKE.BRDFAngle_get_IlluminationAngle(swigCPtr);
      return ret;
    }

    /// <summary>
    /// The status comes back as a value, and no pending-exception check follows this call.
    /// </summary>
    public elmx_error set_IlluminationAngle(double a) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.BRDFAngle_set_IlluminationAngle(swigCPtr, a);
      return ret;
    }

    public double get_Aspecular() {
      double ret = CxFModulePINVOKE.BRDFAngle_get_Aspecular(swigCPtr);
      return ret;
    }

    public elmx_error set_Aspecular(double a) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.BRDFAngle_set_Aspecular(swigCPtr, a);
      return ret;
    }

    public double get_Azimuth() {
      double ret = CxFModulePINVOKE.BRDFAngle_get_Azimuth(swigCPtr);
      return ret;
    }

    public elmx_error set_Azimuth(double a) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.BRDFAngle_set_Azimuth(swigCPtr, a);
      return ret;
    }

    /// <summary>
    /// Azimuth is optional: this reports whether it currently holds a value, and unset_Azimuth
    /// clears it.
    /// </summary>
    public bool isset_Azimuth() {
      bool ret = CxFModulePINVOKE.BRDFAngle_isset_Azimuth(swigCPtr);
      return ret;
    }

    public void unset_Azimuth() {
      CxFModulePINVOKE.BRDFAngle_unset_Azimuth(swigCPtr);
    }

    public bool is_occurs_ok() {
      bool ret = CxFModulePINVOKE.BRDFAngle_is_occurs_ok(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Static, so no instance is needed. It wraps the native namespace map without ownership, so
    /// disposing the result never frees the map, and a zero pointer gives null.
    /// </summary>
    public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
      IntPtr cPtr = CxFModulePINVOKE.BRDFAngle_ns_map();
      SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
      return ret;
    }

    /// <summary>
    /// Writes the record to a file and returns the native status. The two-argument form also passes
    /// a debug-error object.
    /// </summary>
    public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.BRDFAngle_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
      return ret;
    }

    public elmx_error marshal(string ac_file_name) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.BRDFAngle_marshal__SWIG_1(swigCPtr, ac_file_name);
      return ret;
    }

    /// <summary>
    /// Writes to a native output stream. Unlike the file overloads, this one checks for and
    /// rethrows a pending native exception.
    /// </summary>
    public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.BRDFAngle_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.BRDFAngle_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
      return ret;
    }

    public elmx_error unmarshal(string ac_file_name) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.BRDFAngle_unmarshal__SWIG_1(swigCPtr, ac_file_name);
      return ret;
    }

    /// <summary>
    /// Parses the record from ap_memory, using the first a_memory_size units as the native side
    /// counts them.
    /// </summary>
    public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.BRDFAngle_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
      return ret;
    }

    public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.BRDFAngle_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
      return ret;
    }

    /// <summary>
    /// Any-info overloads rethrow a pending native exception, while the file and memory overloads
    /// only return a status.
    /// </summary>
    public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.BRDFAngle_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public elmx_error unmarshal(c_any_info ar_any_info) {
      elmx_error ret = (elmx_error)CxFModulePINVOKE.BRDFAngle_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
      if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Resets the native record in place. The wrapper keeps its pointer and ownership.
    /// </summary>
    public void reset() {
      CxFModulePINVOKE.BRDFAngle_reset(swigCPtr);
    }

  }
}

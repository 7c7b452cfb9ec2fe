/*
 * Wraps a native HSL colour record, with a name, a colour specification and hue, saturation and
 * lightness values, so managed code can build, edit, read and write it. Each wrapper holds a
 * handle to the native object plus a flag saying whether this wrapper must delete it. Constructors
 * create the native object empty, as a copy, or by parsing from an XML reader, a file, a memory
 * buffer or a c_any_info. Accessors and the marshal and unmarshal overloads then forward to
 * CxFModulePINVOKE with that handle. Dispose, or the finalizer as a fallback, releases an owned
 * native object once.
 */
namespace com.privilio.v3 {
    public class ColorHSL : System.IDisposable {
        /// <summary>
        /// Native pointer wrapped with this object, so the wrapper stays reachable while a call
        /// using it is in progress; Dispose sets it to a zero handle.
        /// </summary>
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// True when this wrapper created or received the native object and must delete it;
        /// wrappers built with false leave deletion to whoever owns the object.
        /// </summary>
        protected bool swigCMemOwn;
        /// <summary>
        /// Used by the public constructors and by clone; cMemoryOwn decides whether Dispose will
        /// call delete_ColorHSL.
        /// </summary>
        internal ColorHSL(System.IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper maps to a zero handle, so the native side receives a null pointer rather
        /// than the call throwing in managed code.
        /// </summary>
        internal static System.Runtime.InteropServices.HandleRef getCPtr(ColorHSL obj) {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

      /// <summary>
      /// Runs only if Dispose was never called, because Dispose suppresses finalization.
      /// </summary>
      ~ColorHSL() {
        Dispose();
      }

      /// <summary>
      /// Clearing swigCMemOwn before deleting, and then zeroing the handle, means a second call
      /// finds a zero handle and does nothing, so the native object is deleted at most once. Later
      /// calls on this instance pass a zero pointer to native code.
      /// </summary>
      public virtual void Dispose() {
        lock(this) {
          if(swigCPtr.Handle != System.IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              CxFModulePINVOKE.delete_ColorHSL(swigCPtr);
            }
            swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
          }
          System.GC.SuppressFinalize(this);
        }
      }
        public ColorHSL() : this(CxFModulePINVOKE.new_ColorHSL__SWIG_0(), true) {
        }
        /// <summary>
        /// Copies the native state of ar_rhs into a new native object owned by this wrapper. A
        /// native error raised during the copy is stored as pending and rethrown here as a managed
        /// exception.
        /// </summary>
        public ColorHSL(ColorHSL ar_rhs) : this(CxFModulePINVOKE.new_ColorHSL__SWIG_1(ColorHSL.getCPtr(ar_rhs)), true) {
          if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }
        /// <summary>
        /// The returned wrapper owns the native copy (ownership flag true), so disposing it
        /// deletes that object; a zero pointer yields null.
        /// </summary>
        public virtual ColorHSL clone() {
            System.IntPtr cPtr = CxFModulePINVOKE.ColorHSL_clone(swigCPtr);
            ColorHSL ret = (cPtr == System.IntPtr.Zero) ? null : new ColorHSL(cPtr, true);
            return ret;
        }
        /// <summary>
        /// Exchanges native contents with ar_rhs; neither wrapper's handle or ownership flag
        /// changes.
        /// </summary>
        public void swap(ColorHSL ar_rhs) {
          CxFModulePINVOKE.ColorHSL_swap(swigCPtr, ColorHSL.getCPtr(ar_rhs));
          if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }
        /// <summary>
        /// Builds the object by parsing from an XML reader; parse problems are reported through
        /// ap_error instead of by throwing, while a pending native exception is still rethrown.
        /// </summary>
        public ColorHSL(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorHSL__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
          if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }
        /// <summary>
        /// Loads from the named file, writing any error code into ap_error and extra detail into
        /// ap_debug_error.
        /// </summary>
        public ColorHSL(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorHSL__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
        }
        public ColorHSL(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorHSL__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
        }
        /// <summary>
        /// Parses a_memory_size bytes of XML held in ap_memory.
        /// </summary>
        public ColorHSL(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorHSL__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
        }
        public ColorHSL(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorHSL__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
        }
        /// <summary>
        /// Builds from a c_any_info and rethrows any pending native exception once construction
        /// returns.
        /// </summary>
        public ColorHSL(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_ColorHSL__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
          if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }
        public ColorHSL(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_ColorHSL__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
          if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }
        public string get_Name() {
          // The native getter returns a BSTR that this wrapper takes over: it is copied into a
          // managed string and then freed here.
          System.IntPtr ptr = CxFModulePINVOKE.ColorHSL_get_Name(swigCPtr); 
		  string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr);
		  System.Runtime.InteropServices.Marshal.FreeBSTR(ptr);
		  return ret;
        }
        /// <summary>
        /// The returned elmx_error reports whether the native side accepted the value.
        /// </summary>
        public elmx_error set_Name(string ac_Name) {
          elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorHSL_set_Name(swigCPtr, ac_Name);
          if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        /// <summary>
        /// Reports whether the optional Name is present, which is a separate question from whether
        /// it is empty; unset_Name clears that presence.
        /// </summary>
        public bool isset_Name() {
            bool ret = CxFModulePINVOKE.ColorHSL_isset_Name(swigCPtr);
            return ret;
        }
        public void unset_Name() {
            CxFModulePINVOKE.ColorHSL_unset_Name(swigCPtr);
        }
        public string get_ColorSpecification() {
          System.IntPtr ptr = CxFModulePINVOKE.ColorHSL_get_ColorSpecification(swigCPtr); 
		  string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr);
		  System.Runtime.InteropServices.Marshal.FreeBSTR(ptr);
		  return ret;
        }
        public elmx_error set_ColorSpecification(string ac_ColorSpecification) {
          elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorHSL_set_ColorSpecification(swigCPtr, ac_ColorSpecification);
          if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        /// <summary>
        /// Hue, saturation and lightness are plain doubles passed by value; their setters return
        /// the native status code without checking for a pending exception.
        /// </summary>
        public double get_Hue() {
            double ret = CxFModulePINVOKE.ColorHSL_get_Hue(swigCPtr);
            return ret;
        }
        public elmx_error set_Hue(double a_Hue) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorHSL_set_Hue(swigCPtr, a_Hue);
            return ret;
        }
        public double get_Saturation() {
            double ret = CxFModulePINVOKE.ColorHSL_get_Saturation(swigCPtr);
            return ret;
        }
        public elmx_error set_Saturation(double a_Saturation) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorHSL_set_Saturation(swigCPtr, a_Saturation);
            return ret;
        }
        public double get_Lightness() {
            double ret = CxFModulePINVOKE.ColorHSL_get_Lightness(swigCPtr);
            return ret;
        }
        public elmx_error set_Lightness(double a_Lightness) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorHSL_set_Lightness(swigCPtr, a_Lightness);
            return ret;
        }
        /// <summary>
        /// Asks the native object whether its element occurrence counts meet the native rules,
        /// which is useful before marshal writes it out.
        /// </summary>
        public bool is_occurs_ok() {
            bool ret = CxFModulePINVOKE.ColorHSL_is_occurs_ok(swigCPtr);
            return ret;
        }
        /// <summary>
        /// Static, so it needs no instance; the returned map is wrapped with ownership false, so
        /// disposing it does not delete the native map.
        /// </summary>
        public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
            System.IntPtr cPtr = CxFModulePINVOKE.ColorHSL_ns_map();
            SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
            return ret;
        }
        /// <summary>
        /// Writes the object as XML to the named file; problems are returned as elmx_error, with
        /// detail in ap_debug_error.
        /// </summary>
        public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorHSL_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }
        public elmx_error marshal(string ac_file_name) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorHSL_marshal__SWIG_1(swigCPtr, ac_file_name);
            return ret;
        }
        /// <summary>
        /// Writes to a native output stream and, unlike the file overloads, rethrows a pending
        /// native exception.
        /// </summary>
        public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorHSL_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Reads into this existing object from a file; the result code says whether parsing
        /// succeeded.
        /// </summary>
        public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorHSL_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }
        public elmx_error unmarshal(string ac_file_name) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorHSL_unmarshal__SWIG_1(swigCPtr, ac_file_name);
            return ret;
        }
        /// <summary>
        /// Parses a_memory_size bytes from ap_memory into this object.
        /// </summary>
        public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorHSL_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }
        public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorHSL_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
            return ret;
        }
        /// <summary>
        /// Reads from a c_any_info and rethrows a pending native exception after the call.
        /// </summary>
        public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorHSL_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        public elmx_error unmarshal(c_any_info ar_any_info) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.ColorHSL_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Returns the native object to its default state while keeping this wrapper and its
        /// handle.
        /// </summary>
        public void reset() {
            CxFModulePINVOKE.ColorHSL_reset(swigCPtr);
        }
    }

}

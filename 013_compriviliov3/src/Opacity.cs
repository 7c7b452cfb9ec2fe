/*
 * Wraps a native opacity record that holds a Method string and an Opacity double. Content can be
 * loaded from a file name, an in-memory string with an explicit size, a reader object or a
 * c_any_info value, either at construction or later through unmarshal. marshal writes the record
 * to a file or an output stream. Both directions report an elmx_error status cast from the native
 * integer; only the overloads followed by a pending-exception check also rethrow native
 * exceptions. Ownership and disposal follow the same pattern as the other wrappers: owned native
 * objects are deleted at most once and the handle is then zeroed.
 */
namespace com.privilio.v3 {
    using System;
    using System.Runtime.InteropServices;

    public class Opacity : IDisposable {
        /// <summary>
        /// Native record address. HandleRef keeps this wrapper reachable during each native call.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True when Dispose must delete the native record. It is cleared before deleting.
        /// </summary>
        protected bool swigCMemOwn;

        internal Opacity(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper maps to a zero handle, so a null argument reaches native code as a null
        /// pointer.
        /// </summary>
        internal static HandleRef getCPtr(Opacity obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Frees an owned native record when the wrapper is collected without Dispose.
        /// </summary>
        ~Opacity() {
            Dispose();
        }

        /// <summary>
        /// The lock serializes concurrent Dispose calls. Suppressing finalization afterwards stops
        /// the finalizer from running this method again.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        CxFModulePINVOKE.delete_Opacity(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Creates an empty native record owned by this wrapper.
        /// </summary>
        public Opacity() : this(CxFModulePINVOKE.new_Opacity__SWIG_0(), true) {
        }

        /// <summary>
        /// Copies ar_rhs into a new owned record. A native error during the copy is rethrown.
        /// </summary>
        public Opacity(Opacity ar_rhs) : this(CxFModulePINVOKE.new_Opacity__SWIG_1(Opacity.getCPtr(ar_rhs)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public virtual Opacity clone() {
            IntPtr cPtr = CxFModulePINVOKE.Opacity_clone(swigCPtr);
            // The result is wrapped with ownership true, so disposing or finalizing it deletes
            // the native copy.
            Opacity ret = (cPtr == IntPtr.Zero) ? null : new Opacity(cPtr, true);
            return ret;
        }

        /// <summary>
        /// Exchanges native contents only. Both wrappers keep their own handles and ownership
        /// flags.
        /// </summary>
        public void swap(Opacity ar_rhs) {
            CxFModulePINVOKE.Opacity_swap(swigCPtr, Opacity.getCPtr(ar_rhs));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// A constructor cannot return a status, so this and the following loading constructors
        /// take a native error pointer ap_error, passed through getCPtr.
        /// </summary>
        public Opacity(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Opacity__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Loads from the named file. The next overload does the same without the s_debug_error
        /// argument.
        /// </summary>
        public Opacity(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Opacity__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
        }

        public Opacity(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Opacity__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
        }

        /// <summary>
        /// a_memory_size is passed beside ap_memory so native code receives an explicit length for
        /// the in-memory content.
        /// </summary>
        public Opacity(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Opacity__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
        }

        public Opacity(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Opacity__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
        }

        /// <summary>
        /// Builds from a c_any_info value. A native exception is rethrown after construction.
        /// </summary>
        public Opacity(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Opacity__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public Opacity(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Opacity__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The returned BSTR is copied into a managed string and freed before returning.
        /// </summary>
        public string get_Method() {
            IntPtr ret = CxFModulePINVOKE.Opacity_get_Method(swigCPtr);
            string str = Marshal.PtrToStringBSTR(ret);
            Marshal.FreeBSTR(ret);
            return str;
        }

        /// <summary>
        /// Returns the native status and also rethrows a pending native exception.
        /// </summary>
        public elmx_error set_Method(string a) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Opacity_set_Method(swigCPtr, a);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool isset_Method() {
            bool ret = CxFModulePINVOKE.Opacity_isset_Method(swigCPtr);
            return ret;
        }

        public void unset_Method() {
            CxFModulePINVOKE.Opacity_unset_Method(swigCPtr);
        }

        public double get_Opacity() {
            double ret = CxFModulePINVOKE.Opacity_get_Opacity(swigCPtr);
            return ret;
        }

        /// <summary>
        /// Only the elmx_error status reports a failure here.
        /// </summary>
        public elmx_error set_Opacity(double a) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Opacity_set_Opacity(swigCPtr, a);
            return ret;
        }

        public bool is_occurs_ok() {
            bool ret = CxFModulePINVOKE.Opacity_is_occurs_ok(swigCPtr);
            return ret;
        }

        /// <summary>
        /// Static and wrapped with ownership false, so disposing the result never deletes the
        /// native map it points to.
        /// </summary>
        public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
            IntPtr cPtr = CxFModulePINVOKE.Opacity_ns_map();
            SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
            return ret;
        }

        /// <summary>
        /// Writes to the named file. The status is returned, and the s_debug_error object is handed
        /// to native code with it.
        /// </summary>
        public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Opacity_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }

        public elmx_error marshal(string ac_file_name) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Opacity_marshal__SWIG_1(swigCPtr, ac_file_name);
            return ret;
        }

        /// <summary>
        /// Writes to a native output stream wrapper and rethrows a pending native exception after
        /// the status comes back.
        /// </summary>
        public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Opacity_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Reloads this record from a file. The overloads below read from memory with an explicit
        /// size or from c_any_info, each with or without s_debug_error.
        /// </summary>
        public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Opacity_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }

        public elmx_error unmarshal(string ac_file_name) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Opacity_unmarshal__SWIG_1(swigCPtr, ac_file_name);
            return ret;
        }

        public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Opacity_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }

        public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Opacity_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
            return ret;
        }

        /// <summary>
        /// Only the c_any_info overloads check for a pending native exception after unmarshalling.
        /// </summary>
        public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Opacity_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public elmx_error unmarshal(c_any_info ar_any_info) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Opacity_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Calls the native reset on this record. The wrapper's handle and ownership stay as they
        /// are.
        /// </summary>
        public void reset() {
            CxFModulePINVOKE.Opacity_reset(swigCPtr);
        }
    }
}

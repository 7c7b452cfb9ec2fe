/*
 * Holds a native object that pairs a units string with a double width value, and exposes it to
 * managed code through a HandleRef. It can be created empty, copied, cloned or swapped, or loaded
 * from an XML reader, a file, a memory buffer or a c_any_info handle. After that it can be written
 * back out to a file or a native stream. Ownership of the native object is tracked by one flag.
 * Dispose, which the finalizer also calls, deletes the native object only while that flag is set.
 * Calls made after Dispose pass a zero handle.
 */
namespace com.privilio.v3 {
    using System;
    using System.Runtime.InteropServices;

    public class Width : IDisposable {
        /// <summary>
        /// Pointer to the native object. HandleRef keeps this wrapper alive for the duration of
        /// each native call that receives it. Dispose replaces it with a zero handle.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// Set when this wrapper must delete the native object. Clone and the public constructors
        /// set it, and the internal constructor takes it from the caller.
        /// </summary>
        protected bool swigCMemOwn;

        /// <summary>
        /// Wraps a pointer that was obtained elsewhere. With cMemoryOwn false, disposing this
        /// wrapper leaves the native object alone.
        /// </summary>
        internal Width(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Converts a Width to the handle that native calls expect. A null reference gives a zero
        /// handle.
        /// </summary>
        internal static HandleRef getCPtr(Width obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Finalizer that runs only if Dispose was never called, since Dispose suppresses it.
        /// </summary>
        ~Width() {
            Dispose();
        }

        public virtual void Dispose() {
            // The lock makes the ownership test and the delete atomic with respect to other
            // Dispose calls on the same instance.
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        // Ownership is dropped before deleting, so any later Dispose skips the
                        // native delete.
                        swigCMemOwn = false;
                        CxFModulePINVOKE.delete_Width(swigCPtr);
                    }
                    // Zeroing the handle applies to borrowed pointers too: they are released from
                    // this wrapper without being deleted.
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                // Called even when there was nothing to delete, so the finalizer is cancelled once
                // Dispose has run.
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Allocates a new native object and takes ownership of it.
        /// </summary>
        public Width() : this(CxFModulePINVOKE.new_Width__SWIG_0(), true) {
        }

        /// <summary>
        /// Native copy of ar_rhs. If the native side flagged an exception, it is thrown here, after
        /// this wrapper already holds the returned pointer.
        /// </summary>
        public Width(Width ar_rhs) : this(CxFModulePINVOKE.new_Width__SWIG_1(Width.getCPtr(ar_rhs)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The returned wrapper owns the native copy, so disposing it deletes that
        /// copy. It is null when the native call returns a zero pointer.
        /// </summary>
        public virtual Width clone() {
            IntPtr cPtr = CxFModulePINVOKE.Width_clone(swigCPtr);
            Width ret = (cPtr == IntPtr.Zero) ? null : new Width(cPtr, true);
            return ret;
        }

        public void swap(Width ar_rhs) {
            // Both handles go to the native swap. Neither wrapper's handle or ownership flag
            // changes.
            CxFModulePINVOKE.Width_swap(swigCPtr, Width.getCPtr(ar_rhs));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Constructs from an XML reader handle, then throws any pending native exception.
        /// </summary>
        public Width(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Width__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Loads from a file. This constructor and the next three do not check for a pending native
        /// exception.
        /// </summary>
        public Width(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Width__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
        }

        public Width(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Width__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
        }

        /// <summary>
        /// ap_memory is the buffer content and a_memory_size its size, passed through as given.
        /// </summary>
        public Width(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Width__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
        }

        public Width(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Width__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
        }

        /// <summary>
        /// Constructs from a c_any_info handle and rethrows a pending native exception.
        /// </summary>
        public Width(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Width__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public Width(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Width__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public string get_Units() {
            IntPtr _ptr = CxFModulePINVOKE.Width_get_Units(swigCPtr);
			// The native call hands back a BSTR. It is converted to a managed string before
			// FreeBSTR runs, because freeing it first would leave the conversion reading released
			// memory. For example, a BSTR with "px" yields "px".
			System.String ret = Marshal.PtrToStringBSTR(_ptr);
			Marshal.FreeBSTR(_ptr);
			return ret;
        }

        public elmx_error set_Units(string a) {
            // The native return value is cast to elmx_error. If a native exception is pending, it
            // is thrown and the code is not returned.
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Width_set_Units(swigCPtr, a);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public double get_Width() {
            // Returns the native double value as is.
            double ret = CxFModulePINVOKE.Width_get_Width(swigCPtr);
            return ret;
        }

        public elmx_error set_Width(double a) {
            // Unlike set_Units, this setter has no pending-exception check, so its outcome is only
            // the returned code.
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Width_set_Width(swigCPtr, a);
            return ret;
        }

        public bool is_occurs_ok() {
            // Returns the native flag directly. No managed logic is involved.
            bool ret = CxFModulePINVOKE.Width_is_occurs_ok(swigCPtr);
            return ret;
        }

        /// <summary>
        /// Static accessor that returns a non-owning wrapper, so disposing the result never deletes
        /// the native map. Returns null when the native pointer is zero.
        /// </summary>
        public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
            IntPtr cPtr = CxFModulePINVOKE.Width_ns_map();
            SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
            return ret;
        }

        public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
            // Writes to the named file and returns the native code without a pending-exception
            // check.
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Width_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }

        public elmx_error marshal(string ac_file_name) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Width_marshal__SWIG_1(swigCPtr, ac_file_name);
            return ret;
        }

        public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
            // Writes to a native ostream handle, and this overload does rethrow a pending native
            // exception.
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Width_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Width_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }

        public elmx_error unmarshal(string ac_file_name) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Width_unmarshal__SWIG_1(swigCPtr, ac_file_name);
            return ret;
        }

        public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
            // Loads from a memory buffer of a_memory_size. The only result is the returned code.
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Width_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }

        public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Width_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
            return ret;
        }

        public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
            // Loads from a c_any_info handle and throws a pending native exception before
            // returning the code.
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Width_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public elmx_error unmarshal(c_any_info ar_any_info) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Width_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void reset() {
            // Resets the native object. The wrapper's handle and ownership flag stay as they were.
            CxFModulePINVOKE.Width_reset(swigCPtr);
        }
    }
}

/*
 * Wraps a native object behind a HandleRef so managed code can build it, copy it, read and write
 * its text value, and move it to and from files, streams and memory buffers. Each member forwards
 * to a CxFModulePINVOKE call with this wrapper's handle. Arguments of other wrapper types are
 * turned into handles through their own getCPtr, and a null argument becomes a zero handle.
 * Dispose, or the finalizer, deletes the native object only when this wrapper owns it. After
 * Dispose, later calls pass a zero handle.
 */
namespace com.privilio.v3 {
    using System;
    using System.Runtime.InteropServices;

    public class Process : IDisposable {
        /// <summary>
        /// The native pointer. HandleRef keeps this wrapper reachable while a native call that uses
        /// it is running, so the finalizer cannot delete the object during that call. Dispose sets
        /// it to zero.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True means Dispose deletes the native object. It is false for wrappers that only borrow
        /// a pointer, such as the map that ns_map returns.
        /// </summary>
        protected bool swigCMemOwn;

        /// <summary>
        /// Adopts an existing native pointer, and cMemoryOwn decides whether this wrapper later
        /// deletes it. Every public constructor below passes true.
        /// </summary>
        internal Process(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Lets other wrappers pass a Process to native calls. A null obj yields a zero handle
        /// instead of throwing.
        /// </summary>
        internal static HandleRef getCPtr(Process obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Runs only for wrappers that were never disposed, because Dispose suppresses
        /// finalization. It reuses Dispose, so the delete logic stays in one place.
        /// </summary>
        ~Process() {
            Dispose();
        }

        public virtual void Dispose() {
            // Locking the instance stops an explicit Dispose and the finalizer from both passing
            // the ownership check and deleting twice.
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        // The flag is cleared before the delete call, so a repeated Dispose finds
                        // no ownership and skips the delete.
                        swigCMemOwn = false;
                        CxFModulePINVOKE.delete_Process(swigCPtr);
                    }
                    // The handle is zeroed whether or not the wrapper owned it. A borrowed pointer
                    // is therefore detached but never deleted.
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                // Runs on every Dispose, even when the handle was already zero.
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Creates a fresh native object that this wrapper owns.
        /// </summary>
        public Process() : this(CxFModulePINVOKE.new_Process__SWIG_0(), true) {
        }

        /// <summary>
        /// Copies ar_rhs, and a null ar_rhs reaches the native side as a zero handle. The
        /// pending-exception check runs in the body, after the chained constructor has already
        /// stored the returned pointer.
        /// </summary>
        public Process(Process ar_rhs) : this(CxFModulePINVOKE.new_Process__SWIG_1(Process.getCPtr(ar_rhs)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The result owns the native copy and is null if the native call
        /// returns a zero pointer.
        /// </summary>
        public virtual Process clone() {
            IntPtr cPtr = CxFModulePINVOKE.Process_clone(swigCPtr);
            Process ret = (cPtr == IntPtr.Zero) ? null : new Process(cPtr, true);
            return ret;
        }

        public void swap(Process ar_rhs) {
            // Passes both handles to the native swap. On the managed side nothing changes: each
            // wrapper keeps its own handle and ownership flag.
            CxFModulePINVOKE.Process_swap(swigCPtr, Process.getCPtr(ar_rhs));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Builds from an XML reader handle, with ap_error passed as a handle as well. A pending
        /// native exception is thrown after construction.
        /// </summary>
        public Process(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Process__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Loads from the named file. This overload and the next three do not check for a pending
        /// exception after the native call.
        /// </summary>
        public Process(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Process__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
        }

        public Process(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Process__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
        }

        /// <summary>
        /// ap_memory carries the content and a_memory_size its length. Both are passed to the
        /// native side unchanged.
        /// </summary>
        public Process(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Process__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
        }

        public Process(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Process__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
        }

        /// <summary>
        /// Builds from a c_any_info handle. Like the reader overload, it rethrows any pending
        /// native exception.
        /// </summary>
        public Process(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Process__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public Process(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Process__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public string get_Process() {
            IntPtr _ptr = CxFModulePINVOKE.Process_get_Process(swigCPtr);
			// The native side returns a BSTR that this method must release. It is copied into a
			// managed string first and freed second, so these two lines must stay in this order. A
			// BSTR holding "abc" returns "abc", and the native buffer is gone before the method
			// returns.
			System.String ret = Marshal.PtrToStringBSTR(_ptr);
			Marshal.FreeBSTR(_ptr);
			return ret;
        }

        public elmx_error set_Process(string a) {
            // The native result is cast to elmx_error. If a native exception is pending, it is
            // thrown instead of returning that code.
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Process_set_Process(swigCPtr, a);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool is_occurs_ok() {
            bool ret = CxFModulePINVOKE.Process_is_occurs_ok(swigCPtr);
            return ret;
        }

        /// <summary>
        /// Static, so it needs no instance. The wrapper is built with ownership false, so disposing
        /// it never deletes the native map. Returns null if the native call returns a zero pointer.
        /// </summary>
        public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
            IntPtr cPtr = CxFModulePINVOKE.Process_ns_map();
            SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
            return ret;
        }

        public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
            // Writes to the named file and reports the outcome only through the returned code,
            // with no pending-exception check.
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Process_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }

        public elmx_error marshal(string ac_file_name) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Process_marshal__SWIG_1(swigCPtr, ac_file_name);
            return ret;
        }

        /// <summary>
        /// Writes to a native stream handle. Unlike the file overloads, it checks for and throws a
        /// pending native exception.
        /// </summary>
        public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Process_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Process_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }

        public elmx_error unmarshal(string ac_file_name) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Process_unmarshal__SWIG_1(swigCPtr, ac_file_name);
            return ret;
        }

        public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
            // Reads a_memory_size units from ap_memory. The result comes back only as an
            // elmx_error code.
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Process_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }

        public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Process_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
            return ret;
        }

        public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
            // Reads from a c_any_info handle and rethrows a pending native exception before
            // returning the code.
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Process_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public elmx_error unmarshal(c_any_info ar_any_info) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Process_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void reset() {
            // Resets the native object in place. The wrapper keeps its handle and ownership.
            CxFModulePINVOKE.Process_reset(swigCPtr);
        }
    }
}

/*
 * Wraps a native object held through a pointer and forwards every member call to a matching
 * CxFModulePINVOKE entry point. The public constructors create a native object that this wrapper
 * owns. The internal constructor adopts an existing pointer with a caller-chosen ownership flag.
 * Dispose, or the finalizer, deletes the native object only while it is owned. Child accessors
 * return c_ToleranceSet and c_SampleSet wrappers created with ownership false, so disposing them
 * leaves the native child alone. Marshal and unmarshal overloads read or write through a file
 * name, a memory string, a stream or a c_any_info, and report status as an elmx_error value.
 */
namespace com.privilio.v3 {
    using System;
    using System.Runtime.InteropServices;

    public class c_QCSet : IDisposable {
        /// <summary>
        /// Native pointer behind every call. HandleRef keeps this wrapper reachable for the length
        /// of each P/Invoke, so the finalizer cannot run mid-call. It is set to zero once disposed.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True only when this wrapper must delete the native object. Dispose clears it before
        /// deleting, so a later Dispose or the finalizer never deletes twice.
        /// </summary>
        protected bool swigCMemOwn;

        /// <summary>
        /// Adopts an existing pointer. cMemoryOwn decides whether Dispose will delete it; borrowed
        /// children pass false here.
        /// </summary>
        internal c_QCSet(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Maps a null wrapper to a zero handle, so a null argument reaches native code as a null
        /// pointer instead of throwing in managed code.
        /// </summary>
        internal static HandleRef getCPtr(c_QCSet obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~c_QCSet() {
            Dispose();
        }

        /// <summary>
        /// The lock serializes Dispose against a concurrent call or the finalizer. The method is
        /// idempotent: after the first call the handle is zero and nothing is deleted again.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        CxFModulePINVOKE.delete_c_QCSet(swigCPtr);
                    }
                    // Cleared even when not owned, so the wrapper stops pointing at memory it
                    // never controlled.
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Creates a fresh native object that this wrapper owns.
        /// </summary>
        public c_QCSet() : this(CxFModulePINVOKE.new_c_QCSet__SWIG_0(), true) {
        }

        /// <summary>
        /// Copies ar_rhs natively. If a native exception is pending, it is rethrown only after the
        /// owning wrapper exists, so its finalizer can still delete the copy.
        /// </summary>
        public c_QCSet(c_QCSet ar_rhs) : this(CxFModulePINVOKE.new_c_QCSet__SWIG_1(c_QCSet.getCPtr(ar_rhs)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public virtual c_QCSet clone() {
            IntPtr cPtr = CxFModulePINVOKE.c_QCSet_clone(swigCPtr);
            // A zero pointer from native code becomes null. The wrapper is created with ownership
            // true, so disposing it deletes the native copy.
            c_QCSet ret = (cPtr == IntPtr.Zero) ? null : new c_QCSet(cPtr, true);
            return ret;
        }

        /// <summary>
        /// Exchanges contents between the two native objects. Each wrapper keeps its own pointer
        /// and ownership flag.
        /// </summary>
        public void swap(c_QCSet ar_rhs) {
            CxFModulePINVOKE.c_QCSet_swap(swigCPtr, c_QCSet.getCPtr(ar_rhs));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Builds the object from an XML reader. Any problem is reported through the native error
        /// pointer ap_error and through a pending exception.
        /// </summary>
        public c_QCSet(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_c_QCSet__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Reads the object from the named file. Unlike the reader form, no pending exception is
        /// checked here, so failure shows only through ap_error and ap_debug_error.
        /// </summary>
        public c_QCSet(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_c_QCSet__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
        }

        public c_QCSet(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_c_QCSet__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
        }

        /// <summary>
        /// Parses from an in-memory string; a_memory_size is passed alongside ap_memory as its
        /// length.
        /// </summary>
        public c_QCSet(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_c_QCSet__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
        }

        public c_QCSet(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_c_QCSet__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
        }

        /// <summary>
        /// Builds from a c_any_info; a pending native exception is rethrown after the wrapper is
        /// created.
        /// </summary>
        public c_QCSet(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_c_QCSet__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public c_QCSet(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_c_QCSet__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Native code returns a BSTR. It is copied into a managed string and then freed, so the
        /// caller gets an independent copy and no native string is left behind.
        /// </summary>
        public string get_Name() {
            IntPtr retPtr = CxFModulePINVOKE.c_QCSet_get_Name(swigCPtr);
            string ret = Marshal.PtrToStringBSTR(retPtr);
            Marshal.FreeBSTR(retPtr);
            return ret;
        }

        /// <summary>
        /// The native int result is cast to elmx_error. A pending exception from native code takes
        /// precedence over that status.
        /// </summary>
        public elmx_error set_Name(string a) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QCSet_set_Name(swigCPtr, a);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public string get_StandardRef() {
            IntPtr retPtr = CxFModulePINVOKE.c_QCSet_get_StandardRef(swigCPtr);
            string ret = Marshal.PtrToStringBSTR(retPtr);
            Marshal.FreeBSTR(retPtr);
            return ret;
        }

        public elmx_error set_StandardRef(string a) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QCSet_set_StandardRef(swigCPtr, a);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Returns a non-owning wrapper onto the element at a_index. Disposing it does not delete
        /// the element.
        /// </summary>
        public c_ToleranceSet get_ToleranceSet(uint a_index) {
            c_ToleranceSet ret = new c_ToleranceSet(CxFModulePINVOKE.c_QCSet_get_ToleranceSet__SWIG_0(swigCPtr, a_index), false);
            return ret;
        }

        /// <summary>
        /// Appends a default element. Use back_ToleranceSet to reach it afterwards.
        /// </summary>
        public elmx_error append_ToleranceSet() {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QCSet_append_ToleranceSet__SWIG_0(swigCPtr);
            return ret;
        }

        /// <summary>
        /// Appends a_p to the sequence. getCPtr turns a null a_p into a null pointer.
        /// </summary>
        public elmx_error append_ToleranceSet(c_ToleranceSet a_p) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QCSet_append_ToleranceSet__SWIG_1(swigCPtr, c_ToleranceSet.getCPtr(a_p));
            return ret;
        }

        /// <summary>
        /// Non-owning wrapper onto the last element.
        /// </summary>
        public c_ToleranceSet back_ToleranceSet() {
            c_ToleranceSet ret = new c_ToleranceSet(CxFModulePINVOKE.c_QCSet_back_ToleranceSet(swigCPtr), false);
            return ret;
        }

        public elmx_error insert_ToleranceSet(uint a_index) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QCSet_insert_ToleranceSet__SWIG_0(swigCPtr, a_index);
            return ret;
        }

        /// <summary>
        /// Inserts a_p at a_index. As with the other sequence calls, range handling is left to
        /// native code.
        /// </summary>
        public elmx_error insert_ToleranceSet(uint a_index, c_ToleranceSet a_p) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QCSet_insert_ToleranceSet__SWIG_1(swigCPtr, a_index, c_ToleranceSet.getCPtr(a_p));
            return ret;
        }

        public void delete_ToleranceSet(uint a_index) {
            CxFModulePINVOKE.c_QCSet_delete_ToleranceSet(swigCPtr, a_index);
        }

        public void clear_ToleranceSet() {
            CxFModulePINVOKE.c_QCSet_clear_ToleranceSet(swigCPtr);
        }

        /// <summary>
        /// Assigns a at a_index and returns a non-owning wrapper onto the stored element.
        /// </summary>
        public c_ToleranceSet assign_ToleranceSet(uint a_index, c_ToleranceSet a) {
            c_ToleranceSet ret = new c_ToleranceSet(CxFModulePINVOKE.c_QCSet_assign_ToleranceSet__SWIG_0(swigCPtr, a_index, c_ToleranceSet.getCPtr(a)), false);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Element count; use it to bound indices for the get, insert, assign and delete calls.
        /// </summary>
        public uint size_ToleranceSet() {
            uint ret = CxFModulePINVOKE.c_QCSet_size_ToleranceSet(swigCPtr);
            return ret;
        }

        /// <summary>
        /// Non-owning wrapper onto the optional child. Check isset_SampleSet first to see whether
        /// it is present.
        /// </summary>
        public c_SampleSet get_SampleSet() {
            c_SampleSet ret = new c_SampleSet(CxFModulePINVOKE.c_QCSet_get_SampleSet__SWIG_0(swigCPtr), false);
            return ret;
        }

        public c_SampleSet assign_SampleSet(c_SampleSet a) {
            c_SampleSet ret = new c_SampleSet(CxFModulePINVOKE.c_QCSet_assign_SampleSet__SWIG_0(swigCPtr, c_SampleSet.getCPtr(a)), false);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Reports whether the optional child is present; unset_SampleSet clears that state.
        /// </summary>
        public bool isset_SampleSet() {
            bool ret = CxFModulePINVOKE.c_QCSet_isset_SampleSet(swigCPtr);
            return ret;
        }

        public void unset_SampleSet() {
            CxFModulePINVOKE.c_QCSet_unset_SampleSet(swigCPtr);
        }

        /// <summary>
        /// Native check on occurrence constraints for the current content.
        /// </summary>
        public bool is_occurs_ok() {
            bool ret = CxFModulePINVOKE.c_QCSet_is_occurs_ok(swigCPtr);
            return ret;
        }

        /// <summary>
        /// Static, not per instance; the returned wrapper never owns the map, and a zero pointer
        /// yields null.
        /// </summary>
        public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
            IntPtr cPtr = CxFModulePINVOKE.c_QCSet_ns_map();
            SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
            return ret;
        }

        /// <summary>
        /// Writes the object to the named file; ap_debug_error receives extra diagnostics.
        /// </summary>
        public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QCSet_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }

        public elmx_error marshal(string ac_file_name) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QCSet_marshal__SWIG_1(swigCPtr, ac_file_name);
            return ret;
        }

        /// <summary>
        /// Stream form; unlike the file forms, it rethrows a pending native exception.
        /// </summary>
        public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QCSet_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Replaces this object's content from the named file and returns the status.
        /// </summary>
        public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QCSet_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }

        public elmx_error unmarshal(string ac_file_name) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QCSet_unmarshal__SWIG_1(swigCPtr, ac_file_name);
            return ret;
        }

        /// <summary>
        /// Parses from a memory string of a_memory_size.
        /// </summary>
        public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QCSet_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }

        public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QCSet_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
            return ret;
        }

        /// <summary>
        /// Loads from a c_any_info and rethrows any pending native exception.
        /// </summary>
        public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QCSet_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public elmx_error unmarshal(c_any_info ar_any_info) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.c_QCSet_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Native reset of this object's content; the wrapper and its ownership stay unchanged.
        /// </summary>
        public void reset() {
            CxFModulePINVOKE.c_QCSet_reset(swigCPtr);
        }
    }
}

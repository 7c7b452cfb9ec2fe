/*
 * Wraps two native objects, a tolerance set and a creation date, in disposable C# classes. Each
 * call goes through CxFModulePINVOKE with a HandleRef to the native pointer. Each wrapper records
 * whether it owns that pointer: public constructors and clone take ownership, while getters,
 * assign_ results and ns_map hand back non-owning wrappers. Dispose, called directly or from the
 * finalizer, deletes only owned pointers and then zeroes the handle. Values go through
 * get_/set_/isset_/unset_ calls, and whole objects load with unmarshal and save with marshal, both
 * reporting status as elmx_error. Some calls also rethrow an exception the native side left
 * pending.
 */
namespace com.privilio.v3 {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Holds one native tolerance-set pointer and an ownership flag. Every instance member forwards
    /// to CxFModulePINVOKE with swigCPtr as the first argument, so after Dispose these calls pass a
    /// zero handle.
    /// </summary>
    public class c_ToleranceSet : IDisposable {
        /// <summary>
        /// HandleRef pairs the native pointer with this wrapper, which keeps the wrapper reachable
        /// until each native call returns. Dispose replaces it with a zero handle.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True only when this wrapper must delete the native object. Dispose clears it before
        /// deleting, so a second Dispose cannot delete the same pointer again.
        /// </summary>
        protected bool swigCMemOwn;
        /// <summary>
        /// Public constructors and clone pass true here; getters that wrap a pointer this object
        /// did not allocate pass false.
        /// </summary>
        internal c_ToleranceSet(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Lets other wrappers hand this object to native calls. A null argument becomes a zero
        /// handle instead of throwing NullReferenceException.
        /// </summary>
        internal static HandleRef getCPtr(c_ToleranceSet obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Reached only when Dispose was never called, since Dispose suppresses finalization.
        /// </summary>
        ~c_ToleranceSet() {
          Dispose();
        }

        /// <summary>
        /// The lock makes concurrent Dispose calls run one at a time. After the first call the
        /// handle is zero, so later calls only repeat SuppressFinalize. A non-owning wrapper drops
        /// its handle without deleting anything.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                  if (swigCMemOwn) {
                    swigCMemOwn = false;
                    CxFModulePINVOKE.delete_c_ToleranceSet(swigCPtr);
                  }
                  swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Allocates a fresh native object that this wrapper owns.
        /// </summary>
        public c_ToleranceSet() : this(CxFModulePINVOKE.new_c_ToleranceSet__SWIG_0(), true) {
        }

        /// <summary>
        /// Makes a native copy of ar_rhs that the new wrapper owns; a null ar_rhs reaches native
        /// code as a zero handle.
        /// </summary>
        public c_ToleranceSet(c_ToleranceSet ar_rhs) : this(CxFModulePINVOKE.new_c_ToleranceSet__SWIG_1(c_ToleranceSet.getCPtr(ar_rhs)), true) {
// When this check runs, the chained constructor has already wrapped the pointer with ownership. A
// native exception recorded during the copy is thrown here rather than being lost.
if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public virtual c_ToleranceSet clone() {
        // The copy is wrapped with ownership true, so disposing the returned object deletes
        // the copy. A zero pointer comes back as null.
        IntPtr cPtr = CxFModulePINVOKE.c_ToleranceSet_clone(swigCPtr);
        c_ToleranceSet ret = (cPtr == IntPtr.Zero) ? null : new c_ToleranceSet(cPtr, true);
        return ret;
        }

        /// <summary>
        /// Both handles go to a single native call, so a null ar_rhs is passed as a zero handle and
        /// any recorded native failure surfaces in the check below.
        /// </summary>
        public void swap(c_ToleranceSet ar_rhs) {
            CxFModulePINVOKE.c_ToleranceSet_swap(swigCPtr, c_ToleranceSet.getCPtr(ar_rhs));
if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// A constructor cannot return an elmx_error, so status is only available through the
        /// native pointer inside ap_error.
        /// </summary>
        public c_ToleranceSet(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_c_ToleranceSet__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The file-name and memory constructors have no pending-exception check, so their failures
        /// show only through ap_error. Each overload without ap_debug_error calls its own native
        /// entry point rather than passing a null debug target.
        /// </summary>
        public c_ToleranceSet(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_c_ToleranceSet__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
        }

        public c_ToleranceSet(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_c_ToleranceSet__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
        }

        /// <summary>
        /// The buffer arrives as a string, and a_memory_size travels beside it as an unsigned
        /// count.
        /// </summary>
        public c_ToleranceSet(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_c_ToleranceSet__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
        }

        public c_ToleranceSet(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_c_ToleranceSet__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
        }

        /// <summary>
        /// Unlike the file and memory forms, the c_any_info constructors rethrow a pending native
        /// exception after construction.
        /// </summary>
        public c_ToleranceSet(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_c_ToleranceSet__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public c_ToleranceSet(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_c_ToleranceSet__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public string get_Name() {
            IntPtr ptr = CxFModulePINVOKE.c_ToleranceSet_get_Name(swigCPtr);
	    // The native getter returns a BSTR. It is copied into a managed string before FreeBSTR
	    // releases it, so swapping these two lines would read freed memory.
	    string ret = Marshal.PtrToStringBSTR(ptr);
            Marshal.FreeBSTR(ptr);
        return ret;
        }

        /// <summary>
        /// Ordinary failures come back as the returned elmx_error code; only a pending native
        /// exception becomes a throw.
        /// </summary>
        public elmx_error set_Name(string a_0) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.c_ToleranceSet_set_Name(swigCPtr, a_0);
if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Each isset_ call queries native state directly; this wrapper caches nothing, so the
        /// answer reflects any earlier unset_ or reset.
        /// </summary>
        public bool isset_Name() {
            bool ret = CxFModulePINVOKE.c_ToleranceSet_isset_Name(swigCPtr);
            return ret;
        }

        public void unset_Name() {
            CxFModulePINVOKE.c_ToleranceSet_unset_Name(swigCPtr);
        }

        public string get_ColorSpecification() {
            IntPtr ptr = CxFModulePINVOKE.c_ToleranceSet_get_ColorSpecification(swigCPtr);
	    string ret = Marshal.PtrToStringBSTR(ptr);
            Marshal.FreeBSTR(ptr);
        return ret;
        }

        /// <summary>
        /// Same status-code and pending-exception handling as set_Name.
        /// </summary>
        public elmx_error set_ColorSpecification(string a_0) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.c_ToleranceSet_set_ColorSpecification(swigCPtr, a_0);
if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public c_CIELabTolerances get_CIELabTolerances() {
            // Wraps the native pointer with ownership false, so disposing the result never deletes
            // it. Unlike clone, a zero pointer still produces a wrapper rather than null.
            c_CIELabTolerances ret = new c_CIELabTolerances(CxFModulePINVOKE.c_ToleranceSet_get_CIELabTolerances__SWIG_0(swigCPtr), false);
            return ret;
        }

        public c_CIELabTolerances assign_CIELabTolerances(c_CIELabTolerances a_0) {
            // The result is non-owning like the getter's and wraps whatever pointer the native
            // assign returns; a null a_0 is sent as a zero handle.
            c_CIELabTolerances ret = new c_CIELabTolerances(CxFModulePINVOKE.c_ToleranceSet_assign_CIELabTolerances__SWIG_0(swigCPtr, c_CIELabTolerances.getCPtr(a_0)), false);
if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool isset_CIELabTolerances() {
            bool ret = CxFModulePINVOKE.c_ToleranceSet_isset_CIELabTolerances(swigCPtr);
            return ret;
        }

        public void unset_CIELabTolerances() {
            CxFModulePINVOKE.c_ToleranceSet_unset_CIELabTolerances(swigCPtr);
        }

        public c_CustomTolerances get_CustomTolerances() {
            // Non-owning view, same rules as get_CIELabTolerances.
            c_CustomTolerances ret = new c_CustomTolerances(CxFModulePINVOKE.c_ToleranceSet_get_CustomTolerances__SWIG_0(swigCPtr), false);
            return ret;
        }

        public c_CustomTolerances assign_CustomTolerances(c_CustomTolerances a_0) {
            // Same ownership and exception handling as assign_CIELabTolerances.
            c_CustomTolerances ret = new c_CustomTolerances(CxFModulePINVOKE.c_ToleranceSet_assign_CustomTolerances__SWIG_0(swigCPtr, c_CustomTolerances.getCPtr(a_0)), false);
if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool isset_CustomTolerances() {
            bool ret = CxFModulePINVOKE.c_ToleranceSet_isset_CustomTolerances(swigCPtr);
            return ret;
        }

        public void unset_CustomTolerances() {
            CxFModulePINVOKE.c_ToleranceSet_unset_CustomTolerances(swigCPtr);
        }

        /// <summary>
        /// The answer is computed natively on each call from the object's current content.
        /// </summary>
        public bool is_occurs_ok() {
            bool ret = CxFModulePINVOKE.c_ToleranceSet_is_occurs_ok(swigCPtr);
            return ret;
        }

        /// <summary>
        /// Static, so it needs no instance. A zero pointer yields null; otherwise the wrapper is
        /// non-owning and its Dispose never deletes the map.
        /// </summary>
        public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
            IntPtr cPtr = CxFModulePINVOKE.c_ToleranceSet_ns_map();
            SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
            return ret;
        }

        /// <summary>
        /// Every marshal overload returns its status as elmx_error. Of these, only the ostream
        /// overload also checks for a pending native exception.
        /// </summary>
        public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.c_ToleranceSet_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }

        public elmx_error marshal(string ac_file_name) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.c_ToleranceSet_marshal__SWIG_1(swigCPtr, ac_file_name);
            return ret;
        }

        public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.c_ToleranceSet_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The unmarshal overloads take the same sources as the constructors: a file name, a string
        /// plus size, or c_any_info. Each comes with or without a debug-error target.
        /// </summary>
        public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.c_ToleranceSet_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }

        public elmx_error unmarshal(string ac_file_name) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.c_ToleranceSet_unmarshal__SWIG_1(swigCPtr, ac_file_name);
            return ret;
        }

        public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.c_ToleranceSet_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }

        public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.c_ToleranceSet_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
            return ret;
        }

        /// <summary>
        /// Only the two c_any_info overloads rethrow a pending native exception; the others report
        /// failure only through the returned code.
        /// </summary>
        public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.c_ToleranceSet_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public elmx_error unmarshal(c_any_info ar_any_info) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.c_ToleranceSet_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Forwards to native reset with no status return and no exception check.
        /// </summary>
        public void reset() {
            CxFModulePINVOKE.c_ToleranceSet_reset(swigCPtr);
        }

    }
    /// <summary>
    /// Follows the same ownership, disposal and forwarding rules as c_ToleranceSet, around a native
    /// creation-date object.
    /// </summary>
    public class CreationDate : IDisposable {
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;
        internal CreationDate(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(CreationDate obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~CreationDate() {
          Dispose();
        }

        /// <summary>
        /// As in c_ToleranceSet, ownership is cleared before the delete, and the handle is zeroed
        /// even for non-owning wrappers.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                  if (swigCMemOwn) {
                    swigCMemOwn = false;
                    CxFModulePINVOKE.delete_CreationDate(swigCPtr);
                  }
                  swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }

        public CreationDate() : this(CxFModulePINVOKE.new_CreationDate__SWIG_0(), true) {
        }

        /// <summary>
        /// Copy construction: the new wrapper owns the native copy, and a null ar_rhs is sent as a
        /// zero handle.
        /// </summary>
        public CreationDate(CreationDate ar_rhs) : this(CxFModulePINVOKE.new_CreationDate__SWIG_1(CreationDate.getCPtr(ar_rhs)), true) {
if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public virtual CreationDate clone() {
        IntPtr cPtr = CxFModulePINVOKE.CreationDate_clone(swigCPtr);
        // Ownership is true here too, so disposing the clone deletes the native copy.
        CreationDate ret = (cPtr == IntPtr.Zero) ? null : new CreationDate(cPtr, true);
        return ret;
        }

        public void swap(CreationDate ar_rhs) {
            CxFModulePINVOKE.CreationDate_swap(swigCPtr, CreationDate.getCPtr(ar_rhs));
if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Status for the reader-based constructor comes back only through ap_error's native
        /// pointer.
        /// </summary>
        public CreationDate(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CreationDate__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// No pending-exception check here, so failures show only in ap_error.
        /// </summary>
        public CreationDate(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_CreationDate__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
        }

        public CreationDate(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CreationDate__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
        }

        public CreationDate(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_CreationDate__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
        }

        public CreationDate(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CreationDate__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
        }

        /// <summary>
        /// As in c_ToleranceSet, the c_any_info constructors check for a pending native exception.
        /// </summary>
        public CreationDate(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_CreationDate__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public CreationDate(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CreationDate__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public c_datetime get_CreationDate() {
            // Returns a non-owning c_datetime wrapper, so disposing it never deletes native
            // memory; only this object's own Dispose can do that, and only if it owns the pointer.
            c_datetime ret = new c_datetime(CxFModulePINVOKE.CreationDate_get_CreationDate__SWIG_0(swigCPtr), false);
            return ret;
        }

        public elmx_error set_CreationDate(c_datetime a_0) {
            // a_0 is passed by handle, so a null a_0 reaches native code as a zero handle. The
            // result is a status code unless an exception is pending.
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CreationDate_set_CreationDate(swigCPtr, c_datetime.getCPtr(a_0));
if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool is_occurs_ok() {
            bool ret = CxFModulePINVOKE.CreationDate_is_occurs_ok(swigCPtr);
            return ret;
        }

        public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
            // A zero pointer yields null; any other pointer is wrapped without ownership.
            IntPtr cPtr = CxFModulePINVOKE.CreationDate_ns_map();
            SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
            return ret;
        }

        public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CreationDate_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }

        public elmx_error marshal(string ac_file_name) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CreationDate_marshal__SWIG_1(swigCPtr, ac_file_name);
            return ret;
        }

        /// <summary>
        /// The ostream overload is the only marshal variant here that rethrows a pending native
        /// exception.
        /// </summary>
        public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CreationDate_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The file-name and memory unmarshal overloads report failure only through the returned
        /// elmx_error.
        /// </summary>
        public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CreationDate_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }

        public elmx_error unmarshal(string ac_file_name) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CreationDate_unmarshal__SWIG_1(swigCPtr, ac_file_name);
            return ret;
        }

        public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CreationDate_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }

        public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CreationDate_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
            return ret;
        }

        public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CreationDate_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The c_any_info overloads check for a pending native exception after the call.
        /// </summary>
        public elmx_error unmarshal(c_any_info ar_any_info) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CreationDate_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Native reset, with no status return and no exception check.
        /// </summary>
        public void reset() {
            CxFModulePINVOKE.CreationDate_reset(swigCPtr);
        }

    }
}

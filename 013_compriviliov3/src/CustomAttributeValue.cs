/*
 * Wraps a native CustomAttributeValue object behind a handle and forwards each operation to
 * CxFModulePINVOKE, passing that handle first. Constructors get a new native pointer and own it.
 * The swigCMemOwn flag decides whether Dispose or the finalizer deletes the native object;
 * borrowed wrappers only drop their handle. Some calls then check SWIGPendingException and rethrow
 * an error the native side recorded; the others report only through the returned elmx_error. After
 * Dispose the handle is zero, so members should not be called on a disposed instance.
 */
namespace com.privilio.v3 {
    public class CustomAttributeValue : System.IDisposable {
        /// <summary>
        /// HandleRef pairs the native address with this wrapper, so the wrapper stays alive until
        /// each native call returns.
        /// </summary>
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// True when this wrapper must delete the native object; false for pointers it only
        /// borrows.
        /// </summary>
        protected bool swigCMemOwn;
        /// <summary>
        /// Adopts an existing native pointer; cMemoryOwn decides whether Dispose will delete it.
        /// </summary>
        internal CustomAttributeValue(nint cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef((object)this, cPtr);
        }
        /// <summary>
        /// A null wrapper maps to a zero handle, so the native call receives a null pointer instead
        /// of a managed exception.
        /// </summary>
        internal static System.Runtime.InteropServices.HandleRef getCPtr(CustomAttributeValue obj) {
            if (obj != null) {
                return obj.swigCPtr;
            }
            return new System.Runtime.InteropServices.HandleRef((object)null, System.IntPtr.Zero);
        }
        /// <summary>
        /// Releases owned native memory even when Dispose was never called.
        /// </summary>
        ~CustomAttributeValue() {
            Dispose();
        }
        /// <summary>
        /// Clearing swigCMemOwn before the delete and zeroing the handle make a second call
        /// harmless: an owned wrapper disposed twice deletes once, then sees a zero handle and only
        /// suppresses finalization.
        /// </summary>
        public virtual void Dispose() {
            CustomAttributeValue lockTarget;
            // Locking on the instance stops two threads from both passing the handle check and
            // deleting the same native object.
            System.Threading.Monitor.Enter((object)(lockTarget = this));
            try {
                if (swigCPtr.Handle != System.IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        CxFModulePINVOKE.delete_CustomAttributeValue(swigCPtr);
                    }
                    // The handle is zeroed for borrowed pointers too, so the wrapper stops using
                    // memory it never owned.
                    swigCPtr = new System.Runtime.InteropServices.HandleRef((object)null, System.IntPtr.Zero);
                }
                System.GC.SuppressFinalize((object)this);
            } finally {
                System.Threading.Monitor.Exit((object)lockTarget);
            }
        }
        /// <summary>
        /// Builds an empty native object that this wrapper owns.
        /// </summary>
        public CustomAttributeValue() : this(CxFModulePINVOKE.new_CustomAttributeValue__SWIG_0(), true) {
        }
        /// <summary>
        /// Copies the native state of ar_rhs; a null ar_rhs is passed as a zero handle, and any
        /// native error is rethrown here.
        /// </summary>
        public CustomAttributeValue(CustomAttributeValue ar_rhs) : this(CxFModulePINVOKE.new_CustomAttributeValue__SWIG_1(getCPtr(ar_rhs)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }
        public virtual CustomAttributeValue clone() {
            nint cPtr = CxFModulePINVOKE.CustomAttributeValue_clone(swigCPtr);
            // A zero pointer becomes null; otherwise the copy is owned by the new wrapper and
            // freed by its Dispose.
            CustomAttributeValue ret = cPtr == System.IntPtr.Zero ? null : new CustomAttributeValue(cPtr, true);
            return ret;
        }
        public void swap(CustomAttributeValue ar_rhs) {
            // Exchanges the contents of the two native objects; each wrapper keeps its own handle.
            CxFModulePINVOKE.CustomAttributeValue_swap(swigCPtr, getCPtr(ar_rhs));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }
        /// <summary>
        /// Reads the object from ar_reader; problems are reported through ap_error and then
        /// rethrown if pending.
        /// </summary>
        public CustomAttributeValue(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CustomAttributeValue__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }
        /// <summary>
        /// These file-name and memory constructors do not check SWIGPendingException, so problems
        /// arrive only through ap_error.
        /// </summary>
        public CustomAttributeValue(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_CustomAttributeValue__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
        }
        public CustomAttributeValue(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CustomAttributeValue__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
        }
        /// <summary>
        /// a_memory_size gives the length of ap_memory passed to the native reader.
        /// </summary>
        public CustomAttributeValue(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_CustomAttributeValue__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
        }
        public CustomAttributeValue(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CustomAttributeValue__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
        }
        /// <summary>
        /// Builds from c_any_info; pending native exceptions are rethrown after construction.
        /// </summary>
        public CustomAttributeValue(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_CustomAttributeValue__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }
        public CustomAttributeValue(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CustomAttributeValue__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }
        public string get_Label() {
            // The native side returns a BSTR that this method owns.
            nint bstr = CxFModulePINVOKE.CustomAttributeValue_get_Label(swigCPtr);
            string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(bstr);
            // Freed right after copying into a managed string, so the caller keeps no native
            // memory.
            System.Runtime.InteropServices.Marshal.FreeBSTR(bstr);
            return ret;
        }
        public elmx_error set_Label(string value) {
            // The returned elmx_error is the status of the set; a pending native exception is
            // thrown instead of returning.
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomAttributeValue_set_Label(swigCPtr, value);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        public string get_Method() {
            nint bstr = CxFModulePINVOKE.CustomAttributeValue_get_Method(swigCPtr);
            string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(bstr);
            System.Runtime.InteropServices.Marshal.FreeBSTR(bstr);
            return ret;
        }
        public elmx_error set_Method(string value) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomAttributeValue_set_Method(swigCPtr, value);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// isset_Method and unset_Method show Method as optional, unlike Label, which has no such
        /// pair.
        /// </summary>
        public bool isset_Method() {
            bool ret = CxFModulePINVOKE.CustomAttributeValue_isset_Method(swigCPtr);
            return ret;
        }
        public void unset_Method() {
            CxFModulePINVOKE.CustomAttributeValue_unset_Method(swigCPtr);
        }
        /// <summary>
        /// The double is returned by value, so no conversion or freeing is needed.
        /// </summary>
        public double get_CustomAttributeValue() {
            double ret = CxFModulePINVOKE.CustomAttributeValue_get_CustomAttributeValue(swigCPtr);
            return ret;
        }
        public elmx_error set_CustomAttributeValue(double value) {
            // Returns the native status with no pending-exception check.
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomAttributeValue_set_CustomAttributeValue(swigCPtr, value);
            return ret;
        }
        public bool is_occurs_ok() {
            // Returns the native result unchanged.
            bool ret = CxFModulePINVOKE.CustomAttributeValue_is_occurs_ok(swigCPtr);
            return ret;
        }
        public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
            nint cPtr = CxFModulePINVOKE.CustomAttributeValue_ns_map();
            // Created with ownership false, so disposing the returned wrapper never deletes the
            // native map; a zero pointer gives null.
            SWIGTYPE_p_lmx__s_ns_map ret = cPtr == System.IntPtr.Zero ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
            return ret;
        }
        /// <summary>
        /// Writes the object to the named file; the debug-error overload passes ap_debug_error for
        /// extra detail.
        /// </summary>
        public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomAttributeValue_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }
        public elmx_error marshal(string ac_file_name) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomAttributeValue_marshal__SWIG_1(swigCPtr, ac_file_name);
            return ret;
        }
        /// <summary>
        /// Of the marshal overloads, only this stream one checks for a pending native exception.
        /// </summary>
        public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomAttributeValue_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Reads from the named file into this object and returns the status.
        /// </summary>
        public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomAttributeValue_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }
        public elmx_error unmarshal(string ac_file_name) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomAttributeValue_unmarshal__SWIG_1(swigCPtr, ac_file_name);
            return ret;
        }
        /// <summary>
        /// Reads a_memory_size units from ap_memory; the overload below omits the debug-error
        /// argument.
        /// </summary>
        public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomAttributeValue_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }
        public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomAttributeValue_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
            return ret;
        }
        /// <summary>
        /// Both c_any_info overloads rethrow a pending native exception before returning the
        /// status.
        /// </summary>
        public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomAttributeValue_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        public elmx_error unmarshal(c_any_info ar_any_info) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomAttributeValue_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        public void reset() {
            // Forwards to the native reset with no status returned.
            CxFModulePINVOKE.CustomAttributeValue_reset(swigCPtr);
        }
    }
}

/*
 * Wraps a native Tag object behind a handle and forwards construction, copying, field access,
 * checks and reading and writing to CxFModulePINVOKE calls. Each instance keeps the native pointer
 * and an ownership flag that is set when it is built. All public constructors and clone mark the
 * wrapper as owner, so Dispose or the finalizer deletes the native object once. Setters, marshal
 * and unmarshal return an elmx_error code, and several calls then rethrow an exception that the
 * native layer left pending. After Dispose the handle is zero, and later calls pass that zero
 * handle to native code.
 */
namespace com.privilio.v3 {
    /// <summary>
    /// Represents XML Schema Element "tag".
    /// Model assigned to Elements in this Class:<para />
    /// <b>  Tag-Model (sequence)</b><para />
    /// </summary>
    public class Tag : System.IDisposable {
        /// <summary>
        /// Pairs the native pointer with this wrapper in a HandleRef, which keeps the wrapper
        /// reachable while a native call uses it; Dispose sets it to zero.
        /// </summary>
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// True only when this wrapper must delete the native object; wrappers from
        /// ns_map() get false and never delete anything.
        /// </summary>
        protected bool swigCMemOwn;
        /// <summary>
        /// Used by clone and the public constructors, where the caller chooses whether the wrapper
        /// takes ownership of cPtr.
        /// </summary>
        internal Tag(System.IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper maps to a zero pointer, so a null argument reaches the native call as a
        /// null pointer instead of throwing here.
        /// </summary>
        internal static System.Runtime.InteropServices.HandleRef getCPtr(Tag obj) {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero)
                : obj.swigCPtr;
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~Tag() {
            Dispose();
        }

        public virtual void Dispose() {
            // Locking on the instance stops a Dispose that races the finalizer or another thread
            // from deleting the native object twice.
            lock(this) {
                if (swigCPtr.Handle != System.IntPtr.Zero)  {
                    if (swigCMemOwn) {
                        // The flag is cleared before the delete call, so a second pass through
                        // this block never frees the object again.
                        swigCMemOwn = false;
                        CxFModulePINVOKE.delete_Tag(swigCPtr);
                    }

                    // The handle is zeroed for non-owning wrappers too, so any later Dispose call
                    // skips all the work.
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }

                System.GC.SuppressFinalize(this);
            }
        }

        public Tag() : this(CxFModulePINVOKE.new_Tag__SWIG_0(), true) {
        }

        /// <summary>
        /// Copy constructor: native code copies ar_rhs, and any native failure comes back as a
        /// pending exception that is rethrown here after the wrapper is built.
        /// </summary>
        public Tag(Tag ar_rhs) : this(CxFModulePINVOKE.new_Tag__SWIG_1(Tag.getCPtr(ar_rhs)), true) {
                if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            }

        /// <summary>
        /// The returned wrapper owns the native copy (cMemoryOwn is true), so disposing it
        /// frees that memory.
        /// </summary>
        public virtual Tag clone() {
            System.IntPtr cPtr = CxFModulePINVOKE.Tag_clone(swigCPtr);
            // A zero pointer from native code becomes null instead of a wrapper around nothing.
            Tag ret = (cPtr == System.IntPtr.Zero) ? null : new Tag(cPtr, true);
            return ret;
        }

        public void swap(Tag ar_rhs) {
            // Only the native objects are touched; both wrappers keep their own pointers and
            // ownership flags.
            CxFModulePINVOKE.Tag_swap(swigCPtr, Tag.getCPtr(ar_rhs));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The constructor overloads differ only in the input handed to native code (a reader, a
        /// file name, in-memory text with a size, or c_any_info) and in whether an s_debug_error is
        /// passed. Each one produces an owning wrapper.
        /// </summary>
        public Tag(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Tag__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
                if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            }

        public Tag(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Tag__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
        }

        public Tag(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Tag__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
        }

        /// <summary>
        /// a_memory_size is passed to native code unchanged, and the wrapper does not compare it
        /// with the string's length.
        /// </summary>
        public Tag(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Tag__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
        }

        public Tag(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Tag__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
        }

        public Tag(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Tag__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
                if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            }

        public Tag(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Tag__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
                if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            }

        public string get_Name() {
            System.IntPtr ret = CxFModulePINVOKE.Tag_get_Name(swigCPtr);
            // The native call returns a BSTR, which this wrapper frees right after copying it into
            // a managed string, so the caller holds no native memory.
            string data =  System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ret);
            System.Runtime.InteropServices.Marshal.FreeBSTR(ret);
            return data;
        }

        public elmx_error set_Name(string a) {
            // The native result is cast to elmx_error; if an exception is pending, it is thrown
            // instead of returning that code.
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Tag_set_Name(swigCPtr, a);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public string get_Value() {
            System.IntPtr ret = CxFModulePINVOKE.Tag_get_Value(swigCPtr);
            string data =  System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ret);
            System.Runtime.InteropServices.Marshal.FreeBSTR(ret);
            return data;
        }

        public elmx_error set_Value(string a) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Tag_set_Value(swigCPtr, a);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool is_occurs_ok() {
            // The result comes straight from native code, with no managed check.
            bool ret = CxFModulePINVOKE.Tag_is_occurs_ok(swigCPtr);
            return ret;
        }

        public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
            System.IntPtr cPtr = CxFModulePINVOKE.Tag_ns_map();
            // This call is not tied to any instance. The wrapper is created non-owning, so
            // disposing it leaves the native map in place, and a zero pointer gives null.
            SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
            return ret;
        }

        public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
            // The file overloads pass the name through to native code and return its code without
            // checking for a pending exception.
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Tag_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }

        public elmx_error marshal(string ac_file_name) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Tag_marshal__SWIG_1(swigCPtr, ac_file_name);
            return ret;
        }

        public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Tag_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
            // Only this stream overload of marshal checks for a pending exception after the native
            // call.
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
            // Acts on this existing instance, while the matching constructors create a new one.
            // Only the c_any_info overloads check for a pending exception.
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Tag_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }

        public elmx_error unmarshal(string ac_file_name) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Tag_unmarshal__SWIG_1(swigCPtr, ac_file_name);
            return ret;
        }

        public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Tag_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }

        public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Tag_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
            return ret;
        }

        public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Tag_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public elmx_error unmarshal(c_any_info ar_any_info) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Tag_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void reset() {
            // Forwards to native code for this instance; no managed state changes.
            CxFModulePINVOKE.Tag_reset(swigCPtr);
        }
    }

}

/*
 * Wraps one native Obj through CxFModulePINVOKE calls, so that each managed call passes swigCPtr
 * to a native function and returns its result. Constructors build the native object from defaults,
 * a copy, an XML reader, a file, a memory string or a c_any_info, and take ownership of it.
 * marshal and unmarshal move data between the object and a file, stream, memory string or
 * c_any_info, and report the outcome as an elmx_error value. After Dispose the handle is zero, and
 * later calls pass that zero pointer to native code.
 */
namespace com.privilio.v3 {
    using System;
    
    
    /// <summary>
    /// Managed wrapper around one native Obj. swigCMemOwn decides whether Dispose deletes the
    /// native object. Instances built by the public constructors and by clone own it.
    /// </summary>
    public class Obj : IDisposable {
        /// <summary>
        /// The HandleRef pairs the native pointer with this wrapper, so the wrapper stays reachable
        /// while a native call runs. Dispose resets it to a zero handle.
        /// </summary>
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        protected bool swigCMemOwn;
        
        /// <summary>
        /// Used by the public constructors, clone and other wrappers. cMemoryOwn true makes Dispose
        /// call delete_Obj on cPtr, while false leaves the native object to whoever owns it.
        /// </summary>
        internal Obj(global::System.IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }
        
        /// <summary>
        /// A null obj becomes a zero handle, so native functions that take an Obj receive a null
        /// pointer instead of a managed exception being raised.
        /// </summary>
        internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Obj obj) {
            return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }
        
        /// <summary>
        /// The finalizer reaches the same Dispose path, so an undisposed owning wrapper still
        /// deletes its native object when collected.
        /// </summary>
        ~Obj() {
            Dispose();
        }
        
        public virtual void Dispose() {
            // The zero-handle check makes a second Dispose do nothing. Ownership is cleared before
            // delete_Obj, so the native object is deleted at most once per wrapper. The handle is
            // zeroed even for non-owning wrappers.
            lock(this) {
                if (swigCPtr.Handle != global::System.IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        CxFModulePINVOKE.delete_Obj(swigCPtr);
                    }
                    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                }
                global::System.GC.SuppressFinalize(this);
            }
        }
        
        public Obj() : this(CxFModulePINVOKE.new_Obj__SWIG_0(), true) {
        }
        
        /// <summary>
        /// getCPtr turns a null ar_rhs into a zero pointer for the native copy constructor.
        /// </summary>
        public Obj(Obj ar_rhs) : this(CxFModulePINVOKE.new_Obj__SWIG_1(Obj.getCPtr(ar_rhs)), true) {
            // The chained constructor has already stored the pointer with ownership true when this
            // check throws the error recorded by the native side.
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        public virtual Obj clone() {
            global::System.IntPtr cPtr = CxFModulePINVOKE.Obj_clone(swigCPtr);
            // The wrapper is created with ownership true, so disposing the returned clone calls
            // delete_Obj on the native copy. A zero pointer comes back as null.
            Obj ret = (cPtr == global::System.IntPtr.Zero) ? null : new Obj(cPtr, true);
            return ret;
        }
        
        /// <summary>
        /// Both objects stay wrapped by their own managed instances. Only the native contents are
        /// exchanged, and ownership flags do not change.
        /// </summary>
        public void swap(Obj ar_rhs) {
            CxFModulePINVOKE.Obj_swap(swigCPtr, Obj.getCPtr(ar_rhs));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Native errors are written through ap_error, and a pending native exception is rethrown
        /// after construction.
        /// </summary>
        public Obj(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Obj__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// This overload and the next differ only in passing ap_debug_error. Neither checks for a
        /// pending native exception.
        /// </summary>
        public Obj(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Obj__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
        }
        
        public Obj(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Obj__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
        }
        
        /// <summary>
        /// ap_memory is passed as a string together with an explicit a_memory_size, and the size is
        /// not derived from the string length.
        /// </summary>
        public Obj(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Obj__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
        }
        
        public Obj(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Obj__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
        }
        
        public Obj(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Obj__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        public Obj(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Obj__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// The native side returns a BSTR. It is copied into a managed string and then freed here,
        /// so each call allocates and releases one BSTR.
        /// </summary>
        public string get_Id() {
            global::System.IntPtr ptr = CxFModulePINVOKE.Obj_get_Id(swigCPtr);
            string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr);
            System.Runtime.InteropServices.Marshal.FreeBSTR(ptr);
            return ret;
        }
        
        /// <summary>
        /// The native result is cast directly to elmx_error, and the call throws only if the native
        /// side left a pending exception.
        /// </summary>
        public elmx_error set_Id(string a) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Obj_set_Id(swigCPtr, a);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public bool is_occurs_ok() {
            bool ret = CxFModulePINVOKE.Obj_is_occurs_ok(swigCPtr);
            return ret;
        }
        
        /// <summary>
        /// Static: no instance is needed. The wrapper is created with ownership false, so disposing
        /// it never deletes the native map, and a zero pointer yields null.
        /// </summary>
        public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
            global::System.IntPtr cPtr = CxFModulePINVOKE.Obj_ns_map();
            SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
            return ret;
        }
        
        /// <summary>
        /// Failures come back only as the elmx_error value. Of the marshal overloads, only the
        /// stream one checks for a pending exception.
        /// </summary>
        public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Obj_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }

        public elmx_error marshal(string ac_file_name) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Obj_marshal__SWIG_1(swigCPtr, ac_file_name);
            return ret;
        }

        public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Obj_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// The file-based and memory-based unmarshal overloads return the native error code without
        /// checking for a pending exception. The c_any_info overloads do check for one.
        /// </summary>
        public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Obj_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }

        public elmx_error unmarshal(string ac_file_name) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Obj_unmarshal__SWIG_1(swigCPtr, ac_file_name);
            return ret;
        }
        
        /// <summary>
        /// a_memory_size is passed separately from ap_memory, as in the memory constructors.
        /// </summary>
        public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Obj_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }
        
        public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Obj_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
            return ret;
        }

        public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Obj_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public elmx_error unmarshal(c_any_info ar_any_info) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Obj_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Calls the native reset on the current handle and returns nothing, so no error is
        /// reported back.
        /// </summary>
        public void reset() {
            CxFModulePINVOKE.Obj_reset(swigCPtr);
        }
    }
}

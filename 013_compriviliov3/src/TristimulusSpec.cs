/*
 * Wraps a native TristimulusSpec object in a managed class. Each instance holds a HandleRef to the
 * native pointer plus an ownership flag, and most methods pass that handle to a matching
 * CxFModulePINVOKE entry point. Every public constructor creates a native object (default, copy,
 * XML reader, file, in-memory text or c_any_info source) and owns it, while the internal
 * constructor adopts an existing pointer with ownership chosen by the caller. Child accessors
 * return non-owning wrappers, strings come back as BSTRs that are converted and freed, and status
 * codes are cast to elmx_error. Dispose, called directly or from the finalizer, deletes the native
 * object only when this wrapper owns it.
 */
namespace com.privilio.v3 {
    public class TristimulusSpec : System.IDisposable {
        /// <summary>
        /// Native pointer paired with this wrapper, so the wrapper isn't collected while a P/Invoke
        /// call using it runs; Dispose resets it to a zero handle.
        /// </summary>
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        
        /// <summary>
        /// True when Dispose must delete the native object; it is cleared before the delete so no
        /// later Dispose call can delete the object a second time.
        /// </summary>
        protected bool swigCMemOwn;
        
        /// <summary>
        /// Adopts an existing native pointer; the accessors below pass cMemoryOwn false so Dispose
        /// on their results leaves the native object alone.
        /// </summary>
        internal TristimulusSpec(System.IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }
        
        /// <summary>
        /// Returns the handle to pass to native calls; a null wrapper becomes a zero handle instead
        /// of throwing NullReferenceException.
        /// </summary>
        internal static System.Runtime.InteropServices.HandleRef getCPtr(TristimulusSpec obj) {
            return ((obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr);
        }
        
        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~TristimulusSpec() {
            Dispose();
        }

        public virtual void Dispose() {
            // Locking on this serializes concurrent Dispose calls so the ownership check and the
            // delete happen as one step.
            lock (this) {
                // Example: an owning wrapper disposed twice deletes on the first call (handle
                // nonzero, flag true); the second call finds a zero handle and only suppresses
                // finalization again.
                if (swigCPtr.Handle != System.IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        CxFModulePINVOKE.delete_TristimulusSpec(swigCPtr);
                    }
                    // The handle is zeroed for non-owning wrappers too, so later native calls get
                    // a zero pointer rather than a stale one.
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
                System.GC.SuppressFinalize(this);
            }
        }
        
        /// <summary>
        /// Creates an empty native object owned by this wrapper.
        /// </summary>
        public TristimulusSpec() : 
                this(CxFModulePINVOKE.new_TristimulusSpec__SWIG_0(), true) {
        }
        
        /// <summary>
        /// Native copy of ar_rhs; a null ar_rhs is passed as a zero handle, and any exception
        /// queued by the native side is rethrown after construction.
        /// </summary>
        public TristimulusSpec(TristimulusSpec ar_rhs) : 
                this(CxFModulePINVOKE.new_TristimulusSpec__SWIG_1(TristimulusSpec.getCPtr(ar_rhs)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// The returned wrapper owns the native result, so disposing it deletes that
        /// object. A zero pointer yields null.
        /// </summary>
        public virtual TristimulusSpec clone() {
            System.IntPtr cPtr = CxFModulePINVOKE.TristimulusSpec_clone(swigCPtr);
            TristimulusSpec ret = (cPtr == System.IntPtr.Zero) ? null : new TristimulusSpec(cPtr, true);
            return ret;
        }
        
        /// <summary>
        /// Exchanges contents in native code only; both managed wrappers keep their own handles and
        /// ownership flags.
        /// </summary>
        public void swap(TristimulusSpec ar_rhs) {
            CxFModulePINVOKE.TristimulusSpec_swap(swigCPtr, TristimulusSpec.getCPtr(ar_rhs));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Builds from an XML reader and ap_error handle; a queued native exception is rethrown
        /// after construction.
        /// </summary>
        public TristimulusSpec(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : 
                this(CxFModulePINVOKE.new_TristimulusSpec__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Builds from the named file; this overload and the three after it return without checking
        /// for a queued native exception.
        /// </summary>
        public TristimulusSpec(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : 
                this(CxFModulePINVOKE.new_TristimulusSpec__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
        }
        
        public TristimulusSpec(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : 
                this(CxFModulePINVOKE.new_TristimulusSpec__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
        }
        
        /// <summary>
        /// The text in ap_memory is passed together with a_memory_size.
        /// </summary>
        public TristimulusSpec(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : 
                this(CxFModulePINVOKE.new_TristimulusSpec__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
        }
        
        public TristimulusSpec(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : 
                this(CxFModulePINVOKE.new_TristimulusSpec__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
        }

        /// <summary>
        /// Builds from a c_any_info source; a queued native exception is rethrown after
        /// construction.
        /// </summary>
        public TristimulusSpec(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : 
                this(CxFModulePINVOKE.new_TristimulusSpec__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        public TristimulusSpec(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : 
                this(CxFModulePINVOKE.new_TristimulusSpec__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// The wrapper does not own the native child, so disposing it never deletes anything;
        /// unlike clone, it is created even when the native pointer is zero.
        /// </summary>
        public anon_Illuminant get_anon_Illuminant() {
            anon_Illuminant ret = new anon_Illuminant(CxFModulePINVOKE.TristimulusSpec_get_anon_Illuminant__SWIG_0(swigCPtr), false);
            return ret;
        }
        
        /// <summary>
        /// Assigns a into this object's child and returns a non-owning wrapper for the native
        /// result; a queued native exception is rethrown first.
        /// </summary>
        public anon_Illuminant assign_anon_Illuminant(anon_Illuminant a) {
            anon_Illuminant ret = new anon_Illuminant(CxFModulePINVOKE.TristimulusSpec_assign_anon_Illuminant__SWIG_0(swigCPtr, anon_Illuminant.getCPtr(a)), false);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// Same ownership rule as get_anon_Illuminant: the returned Observer never deletes its
        /// native object.
        /// </summary>
        public Observer get_Observer() {
            Observer ret = new Observer(CxFModulePINVOKE.TristimulusSpec_get_Observer__SWIG_0(swigCPtr), false);
            return ret;
        }
        
        public Observer assign_Observer(Observer a) {
            Observer ret = new Observer(CxFModulePINVOKE.TristimulusSpec_assign_Observer__SWIG_0(swigCPtr, Observer.getCPtr(a)), false);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public string get_Method() {
            // The native side returns a BSTR; it is copied into a managed string and then freed,
            // and skipping FreeBSTR would leak it.
            System.IntPtr unmanagedString = CxFModulePINVOKE.TristimulusSpec_get_Method(swigCPtr);
            string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(unmanagedString);
            System.Runtime.InteropServices.Marshal.FreeBSTR(unmanagedString);
            return ret;
        }
        
        public elmx_error set_Method(string a) {
            // The native status code is cast straight to elmx_error.
            elmx_error ret = (elmx_error)CxFModulePINVOKE.TristimulusSpec_set_Method(swigCPtr, a);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public TristimulusSpec.Eenum_Method getenum_Method() {
            // The native int becomes the enum by cast, e.g. 2 becomes EMethod__E308_Table6.
            TristimulusSpec.Eenum_Method ret = (TristimulusSpec.Eenum_Method)CxFModulePINVOKE.TristimulusSpec_getenum_Method(swigCPtr);
            return ret;
        }
        
        public bool setenum_Method(TristimulusSpec.Eenum_Method a_set) {
            // The enum is sent as its int value, e.g. EMethod__Measured as 5; the bool result
            // comes from native code.
            bool ret = CxFModulePINVOKE.TristimulusSpec_setenum_Method(swigCPtr, (int)a_set);
            return ret;
        }
        
        public bool is_occurs_ok() {
            bool ret = CxFModulePINVOKE.TristimulusSpec_is_occurs_ok(swigCPtr);
            return ret;
        }
        
        /// <summary>
        /// Static; gives a non-owning wrapper around the namespace map, or null when the native
        /// pointer is zero.
        /// </summary>
        public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
            System.IntPtr cPtr = CxFModulePINVOKE.TristimulusSpec_ns_map();
            SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
            return ret;
        }
        
        /// <summary>
        /// Writes this object to the named file; the result is the native status cast to
        /// elmx_error.
        /// </summary>
        public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.TristimulusSpec_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }
        
        public elmx_error marshal(string ac_file_name) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.TristimulusSpec_marshal__SWIG_1(swigCPtr, ac_file_name);
            return ret;
        }

        /// <summary>
        /// Writes to a native ostream wrapper; unlike the file overloads, a queued native exception
        /// is rethrown.
        /// </summary>
        public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.TristimulusSpec_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// Reads this object's contents from the named file into the existing native object.
        /// </summary>
        public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.TristimulusSpec_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }
        
        public elmx_error unmarshal(string ac_file_name) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.TristimulusSpec_unmarshal__SWIG_1(swigCPtr, ac_file_name);
            return ret;
        }
        
        /// <summary>
        /// Reads from in-memory text with its size, optionally reporting debug details through
        /// ap_debug_error.
        /// </summary>
        public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.TristimulusSpec_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }
        
        public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.TristimulusSpec_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
            return ret;
        }
        
        /// <summary>
        /// Reads from a c_any_info source; a queued native exception is rethrown before the status
        /// is returned.
        /// </summary>
        public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.TristimulusSpec_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public elmx_error unmarshal(c_any_info ar_any_info) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.TristimulusSpec_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void reset() {
            // Passes only the handle; the native object stays allocated and owned as before.
            CxFModulePINVOKE.TristimulusSpec_reset(swigCPtr);
        }
        
        /// <summary>
        /// Values 0 through 5 must match the native enum, because getenum_Method and setenum_Method
        /// convert through plain int casts.
        /// </summary>
        public enum Eenum_Method {
            EMethod_unknown = 0,
            EMethod__E308_Table5 = 1,
            EMethod__E308_Table6 = 2,
            EMethod__E308_1nm = 3,
            EMethod__unknown = 4,
            EMethod__Measured = 5
        }
    }
}

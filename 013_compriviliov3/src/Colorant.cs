namespace com.privilio.v3 {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Wraps one native Colorant through a handle. Every member forwards to CxFModulePINVOKE with
    /// that handle, so after Dispose all calls pass a null pointer.
    /// </summary>
    public class Colorant : IDisposable {
        private HandleRef swigCPtr;
        protected bool   swigCMemOwn;

        /// <summary>
        /// cMemoryOwn decides whether Dispose deletes the native object. Pass false for pointers
        /// whose lifetime is managed elsewhere.
        /// </summary>
        internal Colorant(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper becomes a zero handle, so the native side receives a null pointer and
        /// nothing is thrown here.
        /// </summary>
        internal static HandleRef getCPtr(Colorant obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// This is a fallback for instances that were never disposed. It reaches the same Dispose,
        /// which does nothing once the handle is zero.
        /// </summary>
        ~Colorant() {
            Dispose();
        }

        public virtual void Dispose() {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if(swigCMemOwn) {
                        // Ownership is cleared before the native delete, so a repeated Dispose,
                        // whether explicit or from the finalizer, can never delete the same native
                        // object twice.
                        swigCMemOwn = false;
                        CxFModulePINVOKE.delete_Colorant(swigCPtr);
                    }
                    // The handle is zeroed whether or not this wrapper owned the object, so every
                    // later call on this instance passes a null pointer.
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                // This runs on every path, including when the handle was already zero, so the
                // finalizer never runs after an explicit Dispose.
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Colorant() : this(CxFModulePINVOKE.new_Colorant__SWIG_0(), true) {
        }

        /// <summary>
        /// Copy constructor. Calls assign().
        /// </summary>
        /// <param name="ar_rhs">The object to be copied.</param>
        public Colorant(Colorant ar_rhs) : this(CxFModulePINVOKE.new_Colorant__SWIG_1(getCPtr(ar_rhs)), true) {
            // SWIG records an error raised during the native call as a pending exception, and this
            // line rethrows it in managed code. Members without this check report failure only
            // through their return value, or not at all.
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public virtual Colorant clone() {
          IntPtr cPtr = CxFModulePINVOKE.Colorant_clone(swigCPtr);
          // A zero pointer yields null. The wrapper is built with ownership true, so disposing it
          // deletes the native clone.
          Colorant ret = (cPtr == IntPtr.Zero) ? null : new Colorant(cPtr, true);
          return ret;
        }


        /// <summary>
        /// Contents are exchanged at the native level. Each wrapper keeps its own handle and
        /// ownership flag.
        /// </summary>
        public void swap(Colorant ar_rhs) {
          CxFModulePINVOKE.Colorant_swap(swigCPtr, Colorant.getCPtr(ar_rhs));
          if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Standard reader constructor.
        /// </summary>
        /// <param name="ar_reader">A reference to the parent c_xml_reader.</param>
        /// <param name="ap_error">Pointer to an elmx_error variable.</param>
        public Colorant(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Colorant__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
          // The error pointer is passed through to the native reader, and a pending native
          // exception is rethrown after construction.
          if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Convenience constructor to create an SHColorant from a file.
        /// </summary>
        /// <param name="ac_file_name">File name including path.</param>
        /// <param name="ap_error">Pointer to an elmx_error variable.</param>
        /// <param name="ap_debug_error">Extended error object which may contain vital debug information.</param>
        public Colorant(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Colorant__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
        }

        /// <summary>
        /// Convenience constructor to create an SHColorant from a file.
        /// </summary>
        /// <param name="ac_file_name">File name including path.</param>
        /// <param name="ap_error">Pointer to an elmx_error variable.</param>
        public Colorant(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Colorant__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
        }

        /// <summary>
        /// Convenience constructor to create an SHColorant from a block of memory.
        /// </summary>
        /// <param name="ap_memory">A chunk of memory containing the equivalent of a file opened in binary mode.</param>
        /// <param name="a_memory_size">The number of bytes in ap_memory to be consumed.</param>
        /// <param name="ap_error">Pointer to an elmx_error variable.</param>
        /// <param name="ap_debug_error">Extended error object which may contain vital debug information.</param>
        public Colorant(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Colorant__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
        }

        /// <summary>
        /// Convenience constructor to create an SHColorant from a block of memory.
        /// </summary>
        /// <param name="ap_memory">A chunk of memory containing the equivalent of a file opened in binary mode.</param>
        /// <param name="a_memory_size">The number of bytes in ap_memory to be consumed.</param>
        /// <param name="ap_error">Pointer to an elmx_error variable.</param>
        public Colorant(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Colorant__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
        }

        /// <summary>
        /// Convenience constructor to create an SHColorant.
        /// </summary>
        /// <param name="ar_any_info">An XML any type.</param>
        /// <param name="ap_error">Pointer to an elmx_error variable.</param>
        /// <param name="ap_debug_error">Extended error object which may contain vital debug information.</param>
        public Colorant(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Colorant__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
          if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Convenience constructor to create an SHColorant.
        /// </summary>
        /// <param name="ar_any_info">An XML any type.</param>
        /// <param name="ap_error">Pointer to an elmx_error variable.</param>
        public Colorant(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Colorant__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
          if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Returns the value of ac_Name. Does not check whether or not ac_Name is set.
        /// </summary>
        public string get_Name() {
          IntPtr ptr = CxFModulePINVOKE.Colorant_get_Name(swigCPtr);
          // The BSTR is copied into a managed string before it is freed. Swapping this line with
          // the next would read released memory.
          string ret = Marshal.PtrToStringBSTR(ptr);
          Marshal.FreeBSTR(ptr);
          return ret;
        }

        /// <summary>
        /// Sets ac_Name.
        /// </summary>
        /// <param name="a">Assigned to ac_Name.</param>
        /// <returns>elmx_error == elmx_no_error if OK. elmx_error > ELMX_NO_ERROR if an error condition.</returns>
        public elmx_error set_Name(string a) {
          elmx_error ret = (elmx_error)CxFModulePINVOKE.Colorant_set_Name(swigCPtr, a);
          if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Returns the value of ac_ID. Does not check whether or not ac_ID is set.
        /// </summary>
        public string get_ID() {
          IntPtr ptr = CxFModulePINVOKE.Colorant_get_ID(swigCPtr);
          string ret = Marshal.PtrToStringBSTR(ptr);
          Marshal.FreeBSTR(ptr);
          return ret;
        }

        /// <summary>
        /// Sets ac_ID.
        /// </summary>
        /// <param name="a">Assigned to ac_ID.</param>
        /// <returns>elmx_error == elmx_no_error if OK. elmx_error > ELMX_NO_ERROR if an error condition.</returns>
        public elmx_error set_ID(string a) {
          elmx_error ret = (elmx_error)CxFModulePINVOKE.Colorant_set_ID(swigCPtr, a);
          if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Determine if optional value ID is set, meaning that it is occurring
        /// </summary>
        /// <returns>"true" if set, otherwise "false"</returns>
        public bool isset_ID() {
          bool ret = CxFModulePINVOKE.Colorant_isset_ID(swigCPtr);
          return ret;
        }

        /// <summary>
        /// Clears the occurring flag.
        /// </summary>
        public void unset_ID() {
          CxFModulePINVOKE.Colorant_unset_ID(swigCPtr);
        }

        /// <summary>
        /// Returns the value of aa_isBase. Does not check whether or not aa_isBase is set.
        /// </summary>
        public bool get_isBase() {
          bool ret = CxFModulePINVOKE.Colorant_get_isBase(swigCPtr);
          return ret;
        }

        /// <summary>
        /// Unlike the string setters, this member checks no pending exception, so failure surfaces
        /// only through the returned elmx_error.
        /// </summary>
        public elmx_error set_isBase(bool a) {
          elmx_error ret = (elmx_error)CxFModulePINVOKE.Colorant_set_isBase(swigCPtr, a);
          return ret;
        }

        public bool isset_isBase() {
          bool ret = CxFModulePINVOKE.Colorant_isset_isBase(swigCPtr);
          return ret;
        }

        public void unset_isBase() {
          CxFModulePINVOKE.Colorant_unset_isBase(swigCPtr);
        }

        /// <summary>
        /// Returns the value of ac_PartNumber. Does not check whether or not ac_PartNumber is set.
        /// </summary>
        public string get_PartNumber() {
          IntPtr ptr = CxFModulePINVOKE.Colorant_get_PartNumber(swigCPtr);
          string ret = Marshal.PtrToStringBSTR(ptr);
          Marshal.FreeBSTR(ptr);
          return ret;
        }

        /// <summary>
        /// Sets ac_PartNumber.
        /// </summary>
        /// <param name="a">Assigned to ac_PartNumber.</param>
        /// <returns>elmx_error == elmx_no_error if OK. elmx_error > ELMX_NO_ERROR if an error condition.</returns>
        public elmx_error set_PartNumber(string a) {
          elmx_error ret = (elmx_error)CxFModulePINVOKE.Colorant_set_PartNumber(swigCPtr, a);
          if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Determine if optional value PartNumber is set, meaning that is accurrring.
        /// </summary>
        /// <returns>"true" if set, otherwise "false"</returns>
        public bool isset_PartNumber() {
          bool ret = CxFModulePINVOKE.Colorant_isset_PartNumber(swigCPtr);
          return ret;
        }

        /// <summary>
        /// Clears the occurs flag.
        /// </summary>
        public void unset_PartNumber() {
          CxFModulePINVOKE.Colorant_unset_PartNumber(swigCPtr);
        }

        /// <summary>
        /// Returns a list of zero or more of optional ac_ Density
        /// Does not check whether or not elements actually exist.
        /// </summary>
        public Density get_Density() {
          // The returned wrapper does not own the native Density, so disposing it frees nothing.
          Density ret = new Density(CxFModulePINVOKE.Colorant_get_Density__SWIG_0(swigCPtr), false);
          return ret;
        }

        public Density assign_Density(Density a) {
          // As with get_Density, the returned wrapper is non-owning, so disposing it frees
          // nothing.
          Density ret = new Density(CxFModulePINVOKE.Colorant_assign_Density__SWIG_0(swigCPtr, Density.getCPtr(a)), false);
          if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Determine if optional ac_ Density is contained, ie that it occurs.
        /// </summary>
        /// <returns>"true" if contained, otherwise "false"</returns>
        public bool isset_Density() {
          bool ret = CxFModulePINVOKE.Colorant_isset_Density(swigCPtr);
          return ret;
        }

        /// <summary>
        /// Clears the occurring flag but does not attempt clear possible contained elements.
        /// </summary>
        public void unset_Density() {
          CxFModulePINVOKE.Colorant_unset_Density(swigCPtr);
        }

        /// <summary>
        /// Returns the value of ac_Value. Does not check whether or not ac_Value is set.
        /// </summary>
        public double get_Value() {
          double ret = CxFModulePINVOKE.Colorant_get_Value(swigCPtr);
          return ret;
        }

        /// <summary>
        /// Sets ac_Value.
        /// </summary>
        /// <param name="a">Assigned to ac_Value.</param>
        /// <returns>elmx_error == elmx_no_error if OK. elmx_error > ELMX_NO_ERROR if an error condition.</returns>
        /// \note Checks range validity for several datatypes.
        /// \par Initial Conditions:
        /// Object must be created and initialized.
        public elmx_error set_Value(double a) {
          // No pending exception is checked here, so a rejected value is reported only through the
          // returned elmx_error.
          elmx_error ret = (elmx_error)CxFModulePINVOKE.Colorant_set_Value(swigCPtr, a);
          return ret;
        }

        /// <summary>
        /// Returns true if all occurring elements occur the legal number of times.
        /// Recursively checks all sub-elements.
        /// </summary>
        public bool is_occurs_ok() {
          bool ret = CxFModulePINVOKE.Colorant_is_occurs_ok(swigCPtr);
          return ret;
        }

        /// <summary>
        /// This member is static, so the map is not tied to any instance. It returns null when the
        /// native call yields zero, and the wrapper never owns the map.
        /// </summary>
        public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
          IntPtr cPtr = CxFModulePINVOKE.Colorant_ns_map();
          SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
          return ret;
        }

        /// <summary>
        /// Marshals the current state of c_Colorant into a file.
        /// </summary>
        /// <param name="ac_file_name">Destination;\note An existing file will be overwritten.</param>
        /// <param name="ap_debug_error">Extended error object which may contain vital debug information.</param>
        /// <returns>elmx_error == elmx_no_error if OK. elmx_error > ELMX_NO_ERROR if an error condition.</returns>
        /// \note Marshals an object and its children.
        /// \note `This function frees all memory if an error is detected.
        public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
          // Errors come back only as elmx_error. Unlike the stream overload, this member checks no
          // pending exception.
          elmx_error ret = (elmx_error)CxFModulePINVOKE.Colorant_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
          return ret;
        }

        /// <summary>
        /// Marshals the current state of SHColorant into a file.
        /// Convenience function.
        /// </summary>
        /// <param name="ac_file_name">Destination; note an existing file will be overwritten.</param>
        /// <returns>elmx_error == elmx_no_error if OK. elmx_error > ELMX_NO_ERROR if an error condition.</returns>
        /// \note Marshals an object and its children.
        /// \note This function frees all memory if an error is detected.
        public elmx_error marshal(string ac_file_name) {
          elmx_error ret = (elmx_error)CxFModulePINVOKE.Colorant_marshal__SWIG_1(swigCPtr, ac_file_name);
          return ret;
        }

        /// <summary>
        /// A native error raised while writing to the stream is rethrown here as a managed
        /// exception, in addition to the returned code.
        /// </summary>
        public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
          elmx_error ret = (elmx_error)CxFModulePINVOKE.Colorant_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
          if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// This overwrites the content of this object from the named file. Failure is reported only
        /// through the returned elmx_error.
        /// </summary>
        public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
          elmx_error ret = (elmx_error)CxFModulePINVOKE.Colorant_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
          return ret;
        }

        public elmx_error unmarshal(string ac_file_name) {
          elmx_error ret = (elmx_error)CxFModulePINVOKE.Colorant_unmarshal__SWIG_1(swigCPtr, ac_file_name);
          return ret;
        }

        /// <summary>
        /// a_memory_size gives the number of bytes of ap_memory to consume, so it can be smaller
        /// than the whole string.
        /// </summary>
        public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
          elmx_error ret = (elmx_error)CxFModulePINVOKE.Colorant_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
          return ret;
        }

        public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
          elmx_error ret = (elmx_error)CxFModulePINVOKE.Colorant_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
          return ret;
        }

        /// <summary>
        /// Overwrites the content of the object with the nested content of any_info.
        /// </summary>
        public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
          // A pending native exception is rethrown before the code is returned, so the caller sees
          // either an exception or an elmx_error, never both.
          elmx_error ret = (elmx_error)CxFModulePINVOKE.Colorant_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
          if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        public elmx_error unmarshal(c_any_info ar_any_info) {
          elmx_error ret = (elmx_error)CxFModulePINVOKE.Colorant_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
          if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// The native state is cleared, but the handle and ownership flag are left as they are, so
        /// the instance stays usable afterwards.
        /// </summary>
        public void reset() {
          CxFModulePINVOKE.Colorant_reset(swigCPtr);
        }

    }
}

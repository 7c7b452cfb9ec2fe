/*
 * Wraps a native Profile object behind a HandleRef so C# code can create one, write it, read into
 * it and release it. Every public constructor ends in the internal (IntPtr, bool) constructor with
 * ownership set to true. That constructor passes the pointer converted by ProfileUpcast to
 * ProfileType and keeps the unconverted one for this class's own native calls. The marshal
 * overloads take a file name or stream, the unmarshal overloads take a file name, a memory string
 * with its size, or a c_any_info, and each returns the native status cast to elmx_error. Dispose
 * frees the native object only while ownership is held, then lets ProfileType release its part.
 */
namespace com.privilio.v3 {
    using System;
    using System.Runtime.InteropServices;

    public class Profile : ProfileType {
        /// <summary>
        /// Pointer used for this class's own native calls; it is reset to a zero handle once
        /// disposed, and later Dispose calls test that zero handle.
        /// </summary>
        private HandleRef swigCPtr;

        /// <summary>
        /// The base type receives the pointer after ProfileUpcast, while swigCPtr keeps the pointer
        /// as given. cMemoryOwn decides whether Dispose deletes the native object.
        /// </summary>
        internal Profile(IntPtr cPtr, bool cMemoryOwn) : base(CxFModulePINVOKE.ProfileUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(Profile obj) {
            // A null wrapper becomes a zero handle, so the native side gets a null pointer instead
            // of a NullReferenceException being thrown here.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Lets a wrapper that was never disposed still free its owned native object when the
        /// garbage collector finalizes it.
        /// </summary>
        ~Profile() {
            Dispose();
        }

        public override void Dispose() {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        // Cleared before the delete, so that together with the zero handle set
                        // below, a later Dispose, whether explicit or from the finalizer, skips
                        // the delete.
                        swigCMemOwn = false;
                        CxFModulePINVOKE.delete_Profile(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                // After an explicit Dispose the finalizer has nothing left to free, so it is
                // suppressed.
                GC.SuppressFinalize(this);
                // Runs inside the same lock, after this class has dropped its own handle, so
                // ProfileType releases its part last.
                base.Dispose();
            }
        }

        public Profile() : this(CxFModulePINVOKE.new_Profile__SWIG_0(), true) {
        }

        /// <summary>
        /// Copies the native object that ar_rhs points to; a null ar_rhs reaches the native copy as
        /// a zero handle. The new copy is owned by this wrapper.
        /// </summary>
        public Profile(Profile ar_rhs) : this(CxFModulePINVOKE.new_Profile__SWIG_1(Profile.getCPtr(ar_rhs)), true) {
            // An error raised on the native side during the call is stored as pending and rethrown
            // here as a .NET exception.
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Returns null when the native clone is null. The wrapper is built with cMemoryOwn true,
        /// so disposing it deletes the native copy.
        /// </summary>
        public override ProfileType clone() {
            IntPtr cPtr = CxFModulePINVOKE.Profile_clone(swigCPtr);
            Profile ret = (cPtr == IntPtr.Zero) ? null : new Profile(cPtr, true);
            return ret;
        }

        public Profile(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Profile__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Builds the profile from the named file, with native errors reported through ap_error and
        /// ap_debug_error instead of being thrown.
        /// </summary>
        public Profile(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Profile__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
        }

        public Profile(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Profile__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
        }

        /// <summary>
        /// ap_memory is passed together with an explicit a_memory_size, so the native side is given
        /// the length rather than working it out.
        /// </summary>
        public Profile(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Profile__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
        }

        public Profile(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Profile__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
        }

        public Profile(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_Profile__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public Profile(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_Profile__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
            IntPtr cPtr = CxFModulePINVOKE.Profile_ns_map();
            // The wrapper is created with ownership false, so disposing it never frees the native
            // map. A zero pointer gives null.
            SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
            return ret;
        }

        public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
            // The native result is cast straight to elmx_error, so a failure shows up as a
            // returned value and no exception is thrown.
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Profile_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }

        public elmx_error marshal(string ac_file_name) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Profile_marshal__SWIG_1(swigCPtr, ac_file_name);
            return ret;
        }

        public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Profile_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
            // Unlike the file-name overloads, this one also rethrows any pending native exception
            // before returning the status.
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Profile_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }

        public elmx_error unmarshal(string ac_file_name) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Profile_unmarshal__SWIG_1(swigCPtr, ac_file_name);
            return ret;
        }

        public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Profile_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }

        public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Profile_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
            return ret;
        }

        public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Profile_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
            // Any pending native exception is rethrown first, so the status is returned only when
            // the call raised none.
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public elmx_error unmarshal(c_any_info ar_any_info) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.Profile_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

    }

}

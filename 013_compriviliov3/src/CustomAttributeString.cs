/*
 * Wraps a native CustomAttributeString object behind a handle so that .NET code can create it,
 * copy it, and read and write its Label, Method and string value. It can also marshal the object
 * to a file or stream and unmarshal it from a file, a memory buffer or a c_any_info source. Each
 * member forwards the stored handle to a CxFModulePINVOKE entry point, and most native status
 * codes come back cast to elmx_error. Dispose releases the native object only when this wrapper
 * owns it, and afterwards the stored handle is zero.
 */
namespace com.privilio.v3 {
    using System;
    using System.Runtime.InteropServices;

    public class CustomAttributeString : IDisposable {
        /// <summary>
        /// Pairs the native pointer with this wrapper, so the wrapper stays reachable and is not
        /// finalized while a native call that received the handle is still running.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// When true, Dispose deletes the native object. The public constructors and clone set it
        /// to true; internal callers of the IntPtr constructor choose it.
        /// </summary>
        protected bool swigCMemOwn;
  
        /// <summary>
        /// Adopts a pointer returned from native code; the public constructors and clone all route
        /// through here.
        /// </summary>
        internal CustomAttributeString(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Lets callers pass a possibly null wrapper to native calls: null becomes a zero handle
        /// instead of a NullReferenceException.
        /// </summary>
        internal static HandleRef getCPtr(CustomAttributeString obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Covers wrappers that were never disposed explicitly. The checks in Dispose keep a
        /// finalizer run after an explicit Dispose from deleting a second time.
        /// </summary>
        ~CustomAttributeString() {
            Dispose();
        }

        /// <summary>
        /// Ownership is cleared before the delete call and the handle is replaced with a zero one,
        /// so a later call from user code or the finalizer finds a zero handle and does nothing.
        /// Methods called after this pass that zero handle to native code. SuppressFinalize runs
        /// even when the handle was already zero.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        CxFModulePINVOKE.delete_CustomAttributeString(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }

        public CustomAttributeString() : this(CxFModulePINVOKE.new_CustomAttributeString__SWIG_0(), true) {
        }
  
        public CustomAttributeString(CustomAttributeString ar_rhs) : this(CxFModulePINVOKE.new_CustomAttributeString__SWIG_1(CustomAttributeString.getCPtr(ar_rhs)), true) {
            // A failure the native call recorded as a pending exception is rethrown here on the
            // managed side; the same check follows several calls below, but not all of them.
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }
  
        public virtual CustomAttributeString clone() {
            IntPtr cPtr = CxFModulePINVOKE.CustomAttributeString_clone(swigCPtr);
            // The clone is wrapped with ownership, so disposing the result deletes the
            // native copy.
            CustomAttributeString ret = (cPtr == IntPtr.Zero) ? null : new CustomAttributeString(cPtr, true);
            return ret;
        }

        /// <summary>
        /// Passes both handles to the native swap, and a null ar_rhs is sent as a zero handle.
        /// Neither wrapper's handle nor its ownership flag is changed here.
        /// </summary>
        public void swap(CustomAttributeString ar_rhs) {
            CxFModulePINVOKE.CustomAttributeString_swap(swigCPtr, CustomAttributeString.getCPtr(ar_rhs));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Creates an owned native object from the reader and error handles, then rethrows any
        /// pending exception.
        /// </summary>
        public CustomAttributeString(SWIGTYPE_p_lmx__c_xml_reader ar_reader, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CustomAttributeString__SWIG_2(SWIGTYPE_p_lmx__c_xml_reader.getCPtr(ar_reader), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }
  
        /// <summary>
        /// Creates an owned native object from a file name. A null ap_debug_error is sent as a zero
        /// handle, and no pending-exception check follows this call.
        /// </summary>
        public CustomAttributeString(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_CustomAttributeString__SWIG_3(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
        }
  
        public CustomAttributeString(string ac_file_name, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CustomAttributeString__SWIG_4(ac_file_name, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
        }
  
        /// <summary>
        /// The string and a_memory_size are passed unchanged to native code; no pending-exception
        /// check follows these two memory overloads.
        /// </summary>
        public CustomAttributeString(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_CustomAttributeString__SWIG_5(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
        }
  
        public CustomAttributeString(string ap_memory, uint a_memory_size, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CustomAttributeString__SWIG_6(ap_memory, a_memory_size, SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
        }
  
        /// <summary>
        /// Creates an owned object from a c_any_info source and rethrows any pending exception, as
        /// does the next overload without a debug-error handle.
        /// </summary>
        public CustomAttributeString(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error, s_debug_error ap_debug_error) : this(CxFModulePINVOKE.new_CustomAttributeString__SWIG_9(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error), s_debug_error.getCPtr(ap_debug_error)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }
  
        public CustomAttributeString(c_any_info ar_any_info, SWIGTYPE_p_lmx__elmx_error ap_error) : this(CxFModulePINVOKE.new_CustomAttributeString__SWIG_10(c_any_info.getCPtr(ar_any_info), SWIGTYPE_p_lmx__elmx_error.getCPtr(ap_error)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }
  
        public string get_Label()
        {
            IntPtr ptr = CxFModulePINVOKE.CustomAttributeString_get_Label(swigCPtr);
            // The native call hands back a BSTR that this method takes over. It is copied into a
            // managed string and then freed, so each call allocates and releases one BSTR.
            string ret = Marshal.PtrToStringBSTR(ptr);
            Marshal.FreeBSTR(ptr);
            return ret;
        }
  
        public elmx_error set_Label(string a) {
            // The native status is cast straight to elmx_error, and a pending exception takes
            // precedence over returning it.
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomAttributeString_set_Label(swigCPtr, a);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public string get_Method()
        {
            IntPtr ptr = CxFModulePINVOKE.CustomAttributeString_get_Method(swigCPtr);
            string ret = Marshal.PtrToStringBSTR(ptr);
            Marshal.FreeBSTR(ptr);
            return ret;
        }
  
        public elmx_error set_Method(string a) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomAttributeString_set_Method(swigCPtr, a);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
  
        /// <summary>
        /// Of the three values, only Method has isset and unset calls here. Both forward directly,
        /// with no pending-exception check.
        /// </summary>
        public bool isset_Method() {
            bool ret = CxFModulePINVOKE.CustomAttributeString_isset_Method(swigCPtr);
            return ret;
        }
  
        public void unset_Method() {
            CxFModulePINVOKE.CustomAttributeString_unset_Method(swigCPtr);
        }

        public string get_CustomAttributeString()
        {
            IntPtr ptr = CxFModulePINVOKE.CustomAttributeString_get_CustomAttributeString(swigCPtr);
            // As in get_Label, the returned BSTR is copied and then freed by this method.
            string ret = Marshal.PtrToStringBSTR(ptr);
            Marshal.FreeBSTR(ptr);
            return ret;
        }
  
        public elmx_error set_CustomAttributeString(string a) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomAttributeString_set_CustomAttributeString(swigCPtr, a);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool is_occurs_ok() {
            bool ret = CxFModulePINVOKE.CustomAttributeString_is_occurs_ok(swigCPtr);
            return ret;
        }
  
        /// <summary>
        /// Static and tied to no instance. The result is wrapped with ownership false, so disposing
        /// it never deletes the native map, and a zero pointer yields null.
        /// </summary>
        public static SWIGTYPE_p_lmx__s_ns_map ns_map() {
            IntPtr cPtr = CxFModulePINVOKE.CustomAttributeString_ns_map();
            SWIGTYPE_p_lmx__s_ns_map ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_lmx__s_ns_map(cPtr, false);
            return ret;
        }
  
        /// <summary>
        /// Of the marshal overloads, only the ostream one checks for a pending exception; the
        /// file-name ones return the cast status alone.
        /// </summary>
        public elmx_error marshal(string ac_file_name, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomAttributeString_marshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }
  
        public elmx_error marshal(string ac_file_name) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomAttributeString_marshal__SWIG_1(swigCPtr, ac_file_name);
            return ret;
        }

        public elmx_error marshal(SWIGTYPE_p_std__ostream ar_sos, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomAttributeString_marshal__SWIG_4(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(ar_sos), s_debug_error.getCPtr(ap_debug_error));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The unmarshal overloads follow the sources used by the constructors. Only the c_any_info
        /// ones check for a pending exception.
        /// </summary>
        public elmx_error unmarshal(string ac_file_name, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomAttributeString_unmarshal__SWIG_0(swigCPtr, ac_file_name, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }
  
        public elmx_error unmarshal(string ac_file_name) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomAttributeString_unmarshal__SWIG_1(swigCPtr, ac_file_name);
            return ret;
        }
  
        public elmx_error unmarshal(string ap_memory, uint a_memory_size, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomAttributeString_unmarshal__SWIG_2(swigCPtr, ap_memory, a_memory_size, s_debug_error.getCPtr(ap_debug_error));
            return ret;
        }
  
        public elmx_error unmarshal(string ap_memory, uint a_memory_size) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomAttributeString_unmarshal__SWIG_3(swigCPtr, ap_memory, a_memory_size);
            return ret;
        }
  
        public elmx_error unmarshal(c_any_info ar_any_info, s_debug_error ap_debug_error) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomAttributeString_unmarshal__SWIG_6(swigCPtr, c_any_info.getCPtr(ar_any_info), s_debug_error.getCPtr(ap_debug_error));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
  
        public elmx_error unmarshal(c_any_info ar_any_info) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomAttributeString_unmarshal__SWIG_7(swigCPtr, c_any_info.getCPtr(ar_any_info));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void reset() {
            // Forwards to native reset; the handle and ownership flag stay unchanged.
            CxFModulePINVOKE.CustomAttributeString_reset(swigCPtr);
        }
    }

}

/*
 * Wraps a native CustomDeltaType object that carries a Label string and a double value, using the
 * same handle and ownership scheme as the attribute wrapper. Construction, copying, cloning and
 * swapping forward to CxFModulePINVOKE. Dispose deletes the native object only when this wrapper
 * owns it.
 */
namespace com.privilio.v3 {
    using System;
    using System.Runtime.InteropServices;

    public class CustomDeltaType : IDisposable {
        /// <summary>
        /// Pairs the native pointer with this wrapper, keeping the wrapper alive during native
        /// calls; a zero handle marks a disposed wrapper.
        /// </summary>
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;
  
        internal CustomDeltaType(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(CustomDeltaType obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~CustomDeltaType() {
            Dispose();
        }

        /// <summary>
        /// Clears ownership before deleting and zeroes the handle, so repeated calls, including one
        /// from the finalizer, do nothing further.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        CxFModulePINVOKE.delete_CustomDeltaType(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }

        public CustomDeltaType() : this(CxFModulePINVOKE.new_CustomDeltaType__SWIG_0(), true) {
        }
  
        /// <summary>
        /// The copy is owned by the new wrapper, and a null ar_rhs is sent as a zero handle.
        /// </summary>
        public CustomDeltaType(CustomDeltaType ar_rhs) : this(CxFModulePINVOKE.new_CustomDeltaType__SWIG_1(CustomDeltaType.getCPtr(ar_rhs)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }
  
        public virtual CustomDeltaType clone() {
            IntPtr cPtr = CxFModulePINVOKE.CustomDeltaType_clone(swigCPtr);
            // The returned wrapper owns the native copy, so disposing it deletes
            // that copy.
            CustomDeltaType ret = (cPtr == IntPtr.Zero) ? null : new CustomDeltaType(cPtr, true);
            return ret;
        }

        public void swap(CustomDeltaType ar_rhs) {
            CxFModulePINVOKE.CustomDeltaType_swap(swigCPtr, CustomDeltaType.getCPtr(ar_rhs));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }
  
        public string get_Label()
        {
            IntPtr ptr = CxFModulePINVOKE.CustomDeltaType_get_Label(swigCPtr);
            // The returned BSTR is copied into a managed string and then freed here.
            string ret = Marshal.PtrToStringBSTR(ptr);
            Marshal.FreeBSTR(ptr);
            return ret;
        }
  
        public elmx_error set_Label(string a) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomDeltaType_set_Label(swigCPtr, a);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public double get_CustomDeltaType() {
            double ret = CxFModulePINVOKE.CustomDeltaType_get_CustomDeltaType(swigCPtr);
            return ret;
        }
  
        /// <summary>
        /// The native status is returned cast to elmx_error, with no pending-exception check after
        /// this call.
        /// </summary>
        public elmx_error set_CustomDeltaType(double a) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.CustomDeltaType_set_CustomDeltaType(swigCPtr, a);
            return ret;
        }

        /// <summary>
        /// Returns the native result unchanged.
        /// </summary>
        public bool is_occurs_ok() {
            bool ret = CxFModulePINVOKE.CustomDeltaType_is_occurs_ok(swigCPtr);
            return ret;
        }
  
        public void reset() {
            CxFModulePINVOKE.CustomDeltaType_reset(swigCPtr);
        }
    }

}

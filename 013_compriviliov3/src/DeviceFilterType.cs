/*
 * Wraps one native filter record reached through CxFModulePINVOKE, handing the held handle to a
 * matching native entry point on each call and converting the result back. A wrapper either owns
 * its native object or only refers to it. The public constructors and clone create owning
 * wrappers. Dispose, called directly or from the finalizer, deletes the native object only when
 * owned and then zeroes the handle. String getters copy the returned BSTR into a managed string
 * and free it. Calls followed by a pending-exception check rethrow a native-side error on the
 * managed side after the call returns.
 */
namespace com.privilio.v3 {
    using System;
    using System.Runtime.InteropServices;

    public class DeviceFilterType : IDisposable {
        /// <summary>
        /// Native object address. HandleRef keeps this wrapper reachable until a native call that
        /// receives it has finished.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True when this wrapper must delete the native object. Dispose clears it before deleting,
        /// so a repeated Dispose cannot delete twice.
        /// </summary>
        protected bool swigCMemOwn;

        internal DeviceFilterType(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper maps to a zero handle, so null arguments reach native code as a null
        /// pointer instead of throwing here.
        /// </summary>
        internal static HandleRef getCPtr(DeviceFilterType obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Routes through Dispose so an owning wrapper that was never disposed still frees its
        /// native object.
        /// </summary>
        ~DeviceFilterType() {
            Dispose();
        }

        public virtual void Dispose() {
            // Locking the wrapper serializes concurrent Dispose calls on the same instance.
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        CxFModulePINVOKE.delete_DeviceFilterType(swigCPtr);
                    }
                    // The handle is zeroed for non-owning wrappers too, so any later call on this
                    // wrapper passes a null pointer.
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                // After an explicit Dispose the finalizer is no longer needed, so it is suppressed
                // and this method does not run a second time.
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Creates a fresh native object that this wrapper owns.
        /// </summary>
        public DeviceFilterType() : this(CxFModulePINVOKE.new_DeviceFilterType__SWIG_0(), true) {
        }

        /// <summary>
        /// ar_rhs goes through getCPtr, so null becomes a zero pointer. A native error raised while
        /// copying is rethrown once the new wrapper exists.
        /// </summary>
        public DeviceFilterType(DeviceFilterType ar_rhs) : this(CxFModulePINVOKE.new_DeviceFilterType__SWIG_1(DeviceFilterType.getCPtr(ar_rhs)), true) {
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public virtual DeviceFilterType clone() {
            IntPtr cPtr = CxFModulePINVOKE.DeviceFilterType_clone(swigCPtr);
            // The clone is wrapped with ownership, so disposing it deletes its native
            // object.
            DeviceFilterType ret = (cPtr == IntPtr.Zero) ? null : new DeviceFilterType(cPtr, true);
            return ret;
        }

        /// <summary>
        /// Only the native contents are exchanged. Each wrapper keeps its own handle and ownership
        /// flag.
        /// </summary>
        public void swap(DeviceFilterType ar_rhs) {
            CxFModulePINVOKE.DeviceFilterType_swap(swigCPtr, DeviceFilterType.getCPtr(ar_rhs));
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The BSTR returned by native code is copied and then freed at once, so the caller never
        /// holds native memory.
        /// </summary>
        public string get_FilterDescription() {
            IntPtr ret = CxFModulePINVOKE.DeviceFilterType_get_FilterDescription(swigCPtr);
            string str = Marshal.PtrToStringBSTR(ret);
            Marshal.FreeBSTR(ret);
            return str;
        }

        /// <summary>
        /// Two failure channels: the elmx_error status is returned, while a native exception is
        /// rethrown here.
        /// </summary>
        public elmx_error set_FilterDescription(string a) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceFilterType_set_FilterDescription(swigCPtr, a);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool isset_FilterDescription() {
            bool ret = CxFModulePINVOKE.DeviceFilterType_isset_FilterDescription(swigCPtr);
            return ret;
        }

        public void unset_FilterDescription() {
            CxFModulePINVOKE.DeviceFilterType_unset_FilterDescription(swigCPtr);
        }

        public double get_FilterPosition() {
            double ret = CxFModulePINVOKE.DeviceFilterType_get_FilterPosition(swigCPtr);
            return ret;
        }

        public elmx_error set_FilterPosition(double a) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceFilterType_set_FilterPosition(swigCPtr, a);
            return ret;
        }

        public bool isset_FilterPosition() {
            bool ret = CxFModulePINVOKE.DeviceFilterType_isset_FilterPosition(swigCPtr);
            return ret;
        }

        public void unset_FilterPosition() {
            CxFModulePINVOKE.DeviceFilterType_unset_FilterPosition(swigCPtr);
        }

        public string get_DeviceFilterType() {
            IntPtr ret = CxFModulePINVOKE.DeviceFilterType_get_DeviceFilterType(swigCPtr);
            string str = Marshal.PtrToStringBSTR(ret);
            Marshal.FreeBSTR(ret);
            return str;
        }

        public elmx_error set_DeviceFilterType(string a) {
            elmx_error ret = (elmx_error)CxFModulePINVOKE.DeviceFilterType_set_DeviceFilterType(swigCPtr, a);
            if (CxFModulePINVOKE.SWIGPendingException.Pending) throw CxFModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The native integer is cast directly to the nested enum. A value outside the listed
        /// members yields an unnamed enum value rather than an error.
        /// </summary>
        public Eenum_DeviceFilterType getenum_DeviceFilterType() {
            Eenum_DeviceFilterType ret = (Eenum_DeviceFilterType)CxFModulePINVOKE.DeviceFilterType_getenum_DeviceFilterType(swigCPtr);
            return ret;
        }

        /// <summary>
        /// The enum crosses as its int value, e.g. EDeviceFilterType__Filter_UVD65 is sent as 3.
        /// The native bool result is returned unchanged.
        /// </summary>
        public bool setenum_DeviceFilterType(Eenum_DeviceFilterType a_set) {
            bool ret = CxFModulePINVOKE.DeviceFilterType_setenum_DeviceFilterType(swigCPtr, (int)a_set);
            return ret;
        }

        public bool is_occurs_ok() {
            bool ret = CxFModulePINVOKE.DeviceFilterType_is_occurs_ok(swigCPtr);
            return ret;
        }

        public void reset() {
            CxFModulePINVOKE.DeviceFilterType_reset(swigCPtr);
        }

        /// <summary>
        /// These numbers are the integers exchanged with native code by getenum and setenum, with 0
        /// for the unknown case, so renumbering changes what native code receives.
        /// </summary>
        public enum Eenum_DeviceFilterType {
        	EDeviceFilterType_unknown = 0,
        	EDeviceFilterType__Filter_None = 1,
        	EDeviceFilterType__Filter_UVExcluded = 2,
        	EDeviceFilterType__Filter_UVD65 = 3,
        	EDeviceFilterType__Filter_Partial = 4,
        	EDeviceFilterType__Filter_Custom = 5,
        	EDeviceFilterType__M0Filter = 6 
        }
    }
}

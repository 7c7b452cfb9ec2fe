/*
 * Wraps the shared native device center, obtained once per wrapper from
 * XRDeviceCenterGetDistributedCenter, and forwards registrations, observer removal and run-loop
 * control to it. Observers are identified by a GCHandle turned into an IntPtr, so the Remove call
 * that matches an Add must get the same handle. Device names and the source name go through
 * temporary string wrappers that are disposed right after each native call. Registration failures
 * become ApplicationException, and removals are skipped once the wrapper has been disposed.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLio.DeviceServices
{
    public class XRDeviceCenterWrapper : XRBase, IXRDeviceCenterWrapper
    {
        public delegate void AddCommandResponseObserverDelegate(GCHandle observer, string observedDeviceName, XRDeviceCenterCommandResponseCallback callback, bool receiveInBackground);
        public delegate void AddDeviceObserverDelegate(GCHandle observer, string observedDeviceName, XRDeviceCenterDeviceCallback callback);
        public delegate void RemoveCommandResponseObserverDelegate(GCHandle observer, string observedDeviceName);
        public delegate void RemoveDeviceObserverDelegate(GCHandle observer, string observedDeviceName);

        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRDeviceCenterGetDistributedCenter", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr XRDeviceCenterGetDistributedCenter();

        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRDeviceCenterRegisterSourceName", CallingConvention = CallingConvention.Cdecl)]
        static extern void XRDeviceCenterRegisterSourceName(IntPtr deviceCenter, IntPtr sourceAppName);

        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRDeviceCenterRegisterDeviceObserver", CallingConvention = CallingConvention.Cdecl)]
        static extern sbyte XRDeviceCenterRegisterDeviceObserver(IntPtr deviceCenter, IntPtr observer, IntPtr observedDeviceName, XRDeviceCenterDeviceCallback callback);

        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRDeviceCenterUnregisterDeviceObserver", CallingConvention = CallingConvention.Cdecl)]
        static extern void XRDeviceCenterUnregisterDeviceObserver(IntPtr dc, IntPtr observer, IntPtr observedDeviceName);

        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRDeviceCenterRegisterCommandResponseObserver", CallingConvention = CallingConvention.Cdecl)]
        static extern sbyte XRDeviceCenterRegisterCommandResponseObserver(IntPtr deviceCenter, IntPtr observer, IntPtr observedDeviceName, XRDeviceCenterCommandResponseCallback callback, sbyte receiveInBackground);

        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRDeviceCenterUnregisterCommandResponseObserver", CallingConvention = CallingConvention.Cdecl)]
        static extern void XRDeviceCenterUnregisterCommandResponseObserver(IntPtr dc, IntPtr observer, IntPtr observedDeviceName);

        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRDeviceCenterRunLoop", CallingConvention = CallingConvention.Cdecl)]
        static extern void XRDeviceCenterRunLoop(IntPtr deviceCenter);

        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRDeviceCenterStopRunLoop", CallingConvention = CallingConvention.Cdecl)]
        static extern void XRDeviceCenterStopRunLoop(IntPtr deviceCenter);

        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRDeviceCenterRunLoopOnce", CallingConvention = CallingConvention.Cdecl)]
        static extern void XRDeviceCenterRunLoopOnce(IntPtr deviceCenter);

        /// <summary>
        /// The release flag is false because this wrapper was not handed a reference to the center.
        /// Dispose therefore only drops the retain the base constructor took.
        /// </summary>
        public XRDeviceCenterWrapper() : base(XRDeviceCenterGetDistributedCenter(), false)
        { }

        public void RegisterSource(string sourceName)
        {
            using (var sourceAppNameWrapper = new XRStringWrapper(sourceName))
            {
                XRDeviceCenterRegisterSourceName(this.Pointer, sourceAppNameWrapper.Pointer);
            }
        }

        public void AddDeviceObserver(GCHandle observer, string observedDeviceName, XRDeviceCenterDeviceCallback callback)
        {
            using (var observedDeviceNameStringWrapper = new XRStringWrapper(observedDeviceName))
            {
                // The callback delegate is marshalled to a native function pointer, and the
                // garbage collector can't see that the native side holds it. The caller must keep
                // the delegate referenced while it is registered, and keep the GCHandle allocated
                // until removal.
                var result = XRDeviceCenterRegisterDeviceObserver(this.Pointer, GCHandle.ToIntPtr(observer), observedDeviceNameStringWrapper.Pointer, callback);
                // The native call returns an sbyte where zero means failure; any non-zero value
                // counts as success.
                if (!Convert.ToBoolean(result))
                {
                    throw new ApplicationException($"Failed to register device observer (device: {observedDeviceName})");
                }
            }
        }

        public void RemoveDeviceObserver(GCHandle observer, string observedDeviceName)
        {
            // After Dispose the pointer is zero, so removing an observer at that point does
            // nothing instead of calling native code with a null center.
            if (this.Pointer == IntPtr.Zero)
                return;

            using (var observedDeviceNameStringWrapper = new XRStringWrapper(observedDeviceName))
            {
                XRDeviceCenterUnregisterDeviceObserver(this.Pointer, GCHandle.ToIntPtr(observer), observedDeviceNameStringWrapper.Pointer);
            }
        }

        public void AddCommandResponseObserver(GCHandle observer, string observedDeviceName, XRDeviceCenterCommandResponseCallback callback, bool receiveInBackground)
        {
            using (var observedDeviceNameStringWrapper = new XRStringWrapper(observedDeviceName))
            {
                // Convert.ToSByte maps true to 1 and false to 0. The result is checked the same
                // way as for device observers.
                var result = XRDeviceCenterRegisterCommandResponseObserver(this.Pointer, GCHandle.ToIntPtr(observer),
                    observedDeviceNameStringWrapper.Pointer, callback, Convert.ToSByte(receiveInBackground));
                if (!Convert.ToBoolean(result))
                {
                    throw new ApplicationException($"Failed to register command response observer (device: {observedDeviceName})");
                }                    
            }
        }

        public void RemoveCommandResponseObserver(GCHandle observer, string observedDeviceName)
        {
            if (this.Pointer == IntPtr.Zero)
                return;

            using (var observedDeviceNameStringWrapper = new XRStringWrapper(observedDeviceName))
            {
                XRDeviceCenterUnregisterCommandResponseObserver(Pointer, GCHandle.ToIntPtr(observer), observedDeviceNameStringWrapper.Pointer);
            }
        }

        /// <summary>
        /// The three loop methods pass the center pointer straight through. Unlike the Remove
        /// methods, they don't check it for zero.
        /// </summary>
        public void RunLoop()
        {
            XRDeviceCenterRunLoop(this.Pointer);
        }

        public void StopRunLoop()
        {
            XRDeviceCenterStopRunLoop(this.Pointer);
        }

        public void RunLoopOnce()
        {
            XRDeviceCenterRunLoopOnce(this.Pointer);
        }

    }
}

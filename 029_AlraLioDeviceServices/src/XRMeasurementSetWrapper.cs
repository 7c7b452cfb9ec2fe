/*
 * Wraps a native set of measurements and defines an EventArgs type that carries one such set. The
 * set is read by count and by index. Each index lookup builds a new XRMeasurementWrapper around
 * the native pointer, with false as its release flag.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLio.DeviceServices
{
    // notify when measurement received
    public sealed class MeasurementSetWrapperReceivedArgs : EventArgs
    {
        public IXRMeasurementSetWrapper MeasurementSet { get; set; }
    }

    // Hold multiple Measurement objects
    public class XRMeasurementSetWrapper : XRBase, IXRMeasurementSetWrapper
    {
        public XRMeasurementSetWrapper(IntPtr measurementSetPointer, bool releasePointerOnDispose)
            : base(measurementSetPointer, releasePointerOnDispose)
        {
        }

        [DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int XRMeasurementSetGetCount(IntPtr measurementSetPointer);
        /// <summary>
        /// Not cached; each read calls the native count function.
        /// </summary>
        public int NumberOfMeasurements
        {
            get
            {
                return XRMeasurementSetGetCount(Pointer);
            }
        }

        [DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr XRMeasurementSetGetMeasurementAtIndex(IntPtr measurementSetPointer, int index);
        public IXRMeasurementWrapper GetMeasurement(int index)
        {
            // The index goes to the native call without any range check on the managed side.
            var measurementPointer = XRMeasurementSetGetMeasurementAtIndex(Pointer, index);
            return new XRMeasurementWrapper(measurementPointer, false);
        }
    }
}

/*
 * Wraps one native measurement: its name, plus its colors read by count and index. Every member
 * calls the native library. GetColor returns a new XRMeasurementColorWrapper for each call, with
 * false as its release flag, so repeated calls for one index yield separate wrappers around the
 * same pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLio.DeviceServices
{
    public class XRMeasurementWrapper : XRBase, IXRMeasurementWrapper
    {
        public XRMeasurementWrapper(IntPtr measurementPointer, bool releasePointerOnDispose)
        : base(measurementPointer, releasePointerOnDispose)
        {
        }
        
        [DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr XRMeasurementGetName(IntPtr measurementPointer); // returns a CFString
        public string Name
        {
            get
            {
                // Read fresh on every access, unlike the device wrapper's cached Name.
                using (var wrapper = new XRStringWrapper(XRMeasurementGetName(Pointer)))
                {
                    return wrapper.StringValue;
                }
            }
        }

        [DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int XRMeasurementGetColorCount(IntPtr measurementPointer);
        public int NumberOfColors
        {
            get
            {
                return XRMeasurementGetColorCount(Pointer);
            }
        }

        [DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr XRMeasurementGetColorAtIndex(IntPtr measurementPointer, int index);
        public IXRMeasurementColorWrapper GetColor(int index)
        {
            // The index is passed to the native call without a range check.
            var measurementColorPointer = XRMeasurementGetColorAtIndex(Pointer, index);
            return new XRMeasurementColorWrapper(measurementColorPointer, false);
        }
    }
}

/*
 * Static entry points that set the native library's log output file and log level.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLio.DeviceServices
{
    public static class XRLogWrapper
    {
        private const string DllName = "AlraLioDevice.dll";

        [DllImport("AlraLioDevice.dll")]
        private static extern void XRLogSetOutputFile(IntPtr cStringPointerFilename);
        [DllImport("AlraLioDevice.dll")]
        private static extern void XRLogSetLevel(XRLogLevel level);

        public static void SetOutputFile(string fileName)
        {
            // The file name is marshalled to an ANSI C string in unmanaged memory and freed right
            // after the native call returns, so the native side cannot rely on this buffer
            // afterwards.
            var cStringPointer = Marshal.StringToHGlobalAnsi(fileName);
            XRLogSetOutputFile(cStringPointer);
            Marshal.FreeHGlobal(cStringPointer);
        }

        public static void SetLevel(XRLogLevel level)
        {
            XRLogSetLevel(level);
        }
    }
}

/*
 * Declares the WinInet calls the HTTP classes use: InternetOpen gives a root handle,
 * InternetConnect a connection under it, HttpOpenRequest a request under that, and
 * InternetCloseHandle releases each. Handle-returning calls yield IntPtr.Zero on failure, which
 * the callers test.
 */
using System;
using System.Runtime.InteropServices;

namespace MobileCommunications
{
    internal class InetInterop
    {
        [DllImport("WinInet.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr InternetOpen(string agent, UInt32 accessType, string proxyName, string proxyBypass, UInt32 flags);

        [DllImport("WinInet.dll")]
        public static extern void InternetCloseHandle(IntPtr handle);

        [DllImport("WinInet.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr InternetConnect(IntPtr internet, string serverName, ushort port, string username, string password, UInt32 service, UInt32 flags, IntPtr context);

        [DllImport("WinInet.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr HttpOpenRequest(IntPtr connect, string verb, string objectName, string version, string referrer, string[] acceptTypes, UInt32 flags, IntPtr context);

        /// <summary>
        /// SetLastError on this and HttpQueryInfo lets callers read the Win32 error afterwards.
        /// MobileInetResponse uses it to detect a too-small buffer and retry with the size
        /// returned.
        /// </summary>
        [DllImport("WinInet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool HttpSendRequest(IntPtr request, string headers, UInt32 headersLength, IntPtr optional, UInt32 optionalLength);

        [DllImport("WinInet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool HttpQueryInfo(IntPtr request, UInt32 level, IntPtr buffer, ref uint bufferSize, ref uint index);
    }
}

/*
 * Declares the SQLite entry points the bridge upload uses, with strings converted to
 * null-terminated UTF-8 by UTF8Marshaler. sqlite3_open returns 0 on success and a connection
 * handle through db, which must later go to sqlite3_close.
 */
using System;
using System.Runtime.InteropServices;

namespace MobileCommunications
{
    internal class SQLite3Wrapper
    {
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int sqlite3_open(
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MobileCommunications.UTF8Marshaler")] string path,
                  out IntPtr db);

        /// <summary>
        /// Called after commit whatever the result, so the temp file can then be read and deleted.
        /// </summary>
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void sqlite3_close(IntPtr db);

        /// <summary>
        /// Returns SQLite's result code (0 is SQLITE_OK), so callers can detect a failed statement.
        /// </summary>
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int sqlite3_exec(IntPtr db,
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MobileCommunications.UTF8Marshaler")]
            string cmd,
             IntPtr callback, IntPtr userState,
                  IntPtr error);
    }
}

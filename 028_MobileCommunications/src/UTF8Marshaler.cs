/*
 * Converts strings between managed code and null-terminated UTF-8 for the SQLite imports. One
 * shared instance is handed out by GetInstance, and each outgoing string is pinned in a static
 * handle that CleanUpNativeData frees after the call.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace MobileCommunications
{
    internal class UTF8Marshaler : ICustomMarshaler
    {
        static UTF8Marshaler sMarshler;
        static GCHandle sPinnedData;

        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int strlen(IntPtr inStr);

        public object MarshalNativeToManaged(IntPtr inNative)
        {
            // strlen counts bytes up to the terminator, so the copy leaves out the null and
            // multibyte characters decode whole.
            int len = strlen(inNative);
            var buffer = new byte[len];
            Marshal.Copy(inNative, buffer, 0, len);
            return Encoding.UTF8.GetString(buffer);
        }

        public IntPtr MarshalManagedToNative(object inManaged)
        {
            var str = (string)inManaged;
            // The appended \0 becomes the terminating zero byte, so "é" encodes as 0xC3 0xA9 0x00.
            var buffer = Encoding.UTF8.GetBytes(str + "\0");
            sPinnedData = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            return sPinnedData.AddrOfPinnedObject();
        }

        public void CleanUpNativeData(IntPtr inNative)
        {
            if (sPinnedData.IsAllocated)
            {
                sPinnedData.Free();
            }
        }

        public void CleanUpManagedData(object inManaged)
        {
        }

        public int GetNativeDataSize()
        {
            return IntPtr.Size;
        }

        public static ICustomMarshaler GetInstance(string inCookie)
        {
            if (sMarshler == null)
            {
                sMarshler = new UTF8Marshaler();
            }
            return sMarshler;
        }
    }
}

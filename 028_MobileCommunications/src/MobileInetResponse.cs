using System;
using System.Runtime.InteropServices;
using System.Text;

namespace MobileCommunications
{
    /// <summary>
    /// Reads the status and headers from the parent request's handle. Disposing it disposes the
    /// parent as well.
    /// </summary>
    internal class MobileInetResponse : IDisposable
    {
        private readonly MobileInetRequest _request;

        public MobileInetResponse(MobileInetRequest request)
        {
            _request = request;
        }

        public void Dispose()
        {
            if (_request != null)
            {
                _request.Dispose();
            }
        }


        /// <summary>
        /// Quality of live method for querying http.
        /// Checks to see if there is enough data to answer the message
        /// </summary>
        /// <param name="request"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        private static string HttpQueryInfoWrapper(IntPtr request, uint level)
        {
            // The one-byte buffer is a probe. It almost always fails with
            // ERROR_INSUFFICIENT_BUFFER, and that failure reports the size actually needed.
            var output = new byte[1];
            var length = (uint)output.Length;
            var index = (uint)0;
            var pinnedData = GCHandle.Alloc(output, GCHandleType.Pinned);
            if (InetInterop.HttpQueryInfo(request, level, pinnedData.AddrOfPinnedObject(), ref length, ref index))
            {
                pinnedData.Free();
                // Only one byte is decoded, and as ASCII, which differs from the Unicode decoding
                // of the full read.
                return Encoding.ASCII.GetString(output, 0, output.Length);
            }
            pinnedData.Free();
            if (Marshal.GetLastWin32Error() == 122) //ERROR_INSUFFICIENT_BUFFER
            {
                output = new byte[length];
                index = 0;
                pinnedData = GCHandle.Alloc(output, GCHandleType.Pinned);
                if (InetInterop.HttpQueryInfo(request, level, pinnedData.AddrOfPinnedObject(), ref length, ref index))
                {
                    pinnedData.Free();
                    // The Auto charset calls the wide API, so the text is UTF-16. The last two
                    // bytes are the terminator. For example, "200" returns 8 bytes and leaves 6
                    // for the text.
                    return Encoding.Unicode.GetString(output, 0, output.Length - 2);    // -2 for null termination
                }
                pinnedData.Free();
            }
            // Any other error gives null. Callers treat a null result as failure.
            return null;
        }

        /// <summary>
        /// Gets the status of the response
        /// </summary>
        public string Status
        {
            get
            {
                return HttpQueryInfoWrapper(_request.Handle, 19); // HTTP_QUERY_STATUS_CODE
            }
        }

        /// <summary>
        /// Gets the cookie for the response
        /// </summary>
        public string Cookie
        {
            get
            {
                return HttpQueryInfoWrapper(_request.Handle, 43); // HTTP_QUERY_SET_COOKIE
            }
        }
    }
}

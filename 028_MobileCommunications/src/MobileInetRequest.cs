using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace MobileCommunications
{
    /// <summary>
    /// One HTTP request. Its handle stays open while a response is being read and is closed when
    /// the last holder disposes it.
    /// </summary>
    internal class MobileInetRequest : IDisposable
    {
        private readonly IntPtr _connectionHandle;
        private IntPtr _requestHandle;
        /// <summary>
        /// Counts live holders: the request itself and each live response. Each response's Dispose and the request's own Dispose lower this
        /// count, so the handle is closed by whichever comes last.
        /// </summary>
        private int _holderCount;

        public MobileInetRequest(IntPtr connectionHandle, string request, string verb)
        {
            _connectionHandle = connectionHandle;
            Request = request;
            Verb = verb;
            Headers = new Dictionary<string, string>();
            _holderCount = 1;
        }

        public void Dispose()
        {
            _holderCount--;
            if (_holderCount > 0)
            {
                return;
            }
            if (_requestHandle != IntPtr.Zero)
            {
                InetInterop.InternetCloseHandle(_requestHandle);
                _requestHandle = IntPtr.Zero;
            }
        }
        
        /// <summary>
        /// The verb to use. This can be POST or GET
        /// </summary>
        public string Verb { get; set; }

        /// <summary>
        /// The reqeust to make
        /// </summary>
        public string Request { get; set; }

        /// <summary>
        /// Gets or Sets the additional headers added on the message
        /// </summary>
        public IDictionary<string, string> Headers { get; set; }

        /// <summary>
        /// Additional content added on to the message
        /// </summary>
        public byte[] AdditionalContent { get; set; }

        /// <summary>
        /// Gets the request
        /// </summary>
        /// <returns></returns>
        public MobileInetResponse GetResponse()
        {
            // INTERNET_FLAG_KEEP_CONNECTION | INTERNET_FLAG_NO_COOKIES | INTERNET_FLAG_NO_UI
            _requestHandle = InetInterop.HttpOpenRequest(_connectionHandle, Verb, Request, "HTTP/1.1", null, null, 0x00480200, IntPtr.Zero);
            if (_requestHandle == IntPtr.Zero)
            {
                return null;
            }
            // Headers are joined with CRLF and no trailing CRLF. For example, two entries give "a:
            // 1\r\nb: 2".
            var result = new StringBuilder();
            var first = true;
            foreach (var entry in Headers)
            {
                if (!first)
                {
                    result.Append("\r\n");
                }
                first = false;
                result.AppendFormat("{0}: {1}", entry.Key, entry.Value);
            }

            var header = result.ToString();
            GCHandle pinnedData = new GCHandle();
            var length = AdditionalContent != null ? AdditionalContent.Length : 0;
            IntPtr pointer = IntPtr.Zero;
            if (length > 0)
            {
                // The body is pinned so that the GC cannot move it while native code reads from
                // the pointer.
                pinnedData = GCHandle.Alloc(AdditionalContent, GCHandleType.Pinned);
                pointer = pinnedData.AddrOfPinnedObject();
            }
            // header.Length counts characters, which matches the length the Auto charset call
            // expects.
            if (InetInterop.HttpSendRequest(_requestHandle, header, (uint)header.Length, pointer, (uint)length))
            {
                if (pointer != IntPtr.Zero)
                {
                    pinnedData.Free();
                }
                _holderCount++;
                // The response reads status and headers through this request's handle, so the
                // handle must stay open until the response is disposed.
                return new MobileInetResponse(this);
            }
            if (pointer != IntPtr.Zero)
            {
                pinnedData.Free();
            }
            return null;
        }

        /// <summary>
        /// Gets the handle of this request
        /// </summary>
        public IntPtr Handle { get { return _requestHandle; } }
    }
}

using System;

namespace MobileCommunications
{
    /// <summary>
    /// Holds the WinINet internet handle and connection handle for one host and port.
    /// </summary>
    internal class MobileInetSession : IDisposable
    {
        private readonly string _hostname;
        private readonly ushort _port;
        private IntPtr _internetHandle;
        private IntPtr _connectionHandle;

        public MobileInetSession(string hostname, ushort port)
        {
            _hostname = hostname;
            _port = port;
            IsOpen = false;
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// Opens a new connection
        /// </summary>
        /// <returns></returns>
        public bool Open()
        {
            // Access type 1 is passed as the WinINet access-type value, with no proxy names and no
            // flags.
            _internetHandle = InetInterop.InternetOpen(null, 1, null, null, 0);
            if (_internetHandle != IntPtr.Zero)
            {
                // Service 3 selects the HTTP service in WinINet.
                _connectionHandle = InetInterop.InternetConnect(_internetHandle, _hostname, _port, null, null, 3, 0, IntPtr.Zero);
            }
            // If InternetOpen fails, _connectionHandle keeps its earlier value, so IsOpen depends
            // on that value.
            IsOpen = (_connectionHandle != IntPtr.Zero);
            return IsOpen;
        }

        /// <summary>
        /// Closes an existing connection
        /// </summary>
        public void Close()
        {
            // The connection handle is closed before the internet handle that owns it. Calling
            // Close again does nothing.
            if (_connectionHandle != IntPtr.Zero)
            {
                InetInterop.InternetCloseHandle(_connectionHandle);
                _connectionHandle = IntPtr.Zero;
            }
            if (_internetHandle != IntPtr.Zero)
            {
                InetInterop.InternetCloseHandle(_internetHandle);
                _internetHandle = IntPtr.Zero;
            }
            IsOpen = false;
        }

        /// <summary>
        /// Creates a new request from the current session
        /// </summary>
        /// <param name="request"></param>
        /// <param name="verb"></param>
        /// <returns></returns>
        public MobileInetRequest CreateRequest(string request, string verb)
        {
            // No open check is made here. On a closed session, the zero handle makes GetResponse
            // return null.
            return new MobileInetRequest(_connectionHandle, request, verb);
        }

        /// <summary>
        /// Gets or Sets wether this session is open or not
        /// </summary>
        public bool IsOpen { get; set; }
    }
}

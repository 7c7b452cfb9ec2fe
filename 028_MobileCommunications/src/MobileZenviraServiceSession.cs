using System;
using System.IO;

namespace MobileCommunications
{
    /// <summary>
    /// One HTTP session with a device. Every request after Open carries the device name header and
    /// the cookie that Open returned.
    /// </summary>
    internal class MobileZenviraServiceSession : IMobileZenviraServiceSession
    {
        private readonly MobileInetSession _session;

        public MobileZenviraServiceSession(string hostname, ushort port)
        {
            _session = new MobileInetSession(hostname, port);
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// Creates a new session by opening up a web session
        /// </summary>
        /// <returns></returns>
        public bool Open(string deviceName)
        {
            DeviceName = deviceName;
            // A failed connect leaves the session closed and returns false. DeviceName is still
            // updated.
            if (_session.Open())
            {
                using (var request = _session.CreateRequest("/session/open", "GET"))
                {
                    request.Headers.Add("x-myzenvira-src-device-name", DeviceName);
                    using (var response = request.GetResponse())
                    {
                        if (response == null || response.Status != "200")
                        {
                            return false;
                        }
                        // The Set-Cookie header is stored whole and sent back unchanged as the
                        // Cookie header on later requests.
                        Cookie = response.Cookie;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Closes any existing connection
        /// </summary>
        public void Close()
        {
            // The close request is sent only while the connection is open, and its response is
            // ignored. The local handles are released either way.
            if (_session.IsOpen)
            {
                using (var request = _session.CreateRequest("/session/close", "GET"))
                {
                    request.Headers.Add("x-myzenvira-src-device-name", DeviceName);
                    request.Headers.Add("Cookie", Cookie);
                    request.GetResponse()?.Dispose();
                }
            }
            _session.Close();
        }

        /// <summary>
        /// Creates a new Calibration session
        /// </summary>
        /// <returns></returns>
        public IMobileZenviraDisplayCalibrationSession CalibrateDisplay()
        {
            IMobileZenviraDisplayCalibrationSession session = null;
            if (_session.IsOpen)
            {
                // The constructor sends the begin request. If begin fails, the object is dropped
                // and null is returned.
                session = new MobileZenviraDisplayCalibrationSession(this);
                if (!((MobileZenviraDisplayCalibrationSession)session).IsOpen)
                {
                    // Close returns at once because IsOpen is false, so no end request goes out.
                    session.Close();
                    session = null;
                }
            }
            return session;
        }

        /// <summary>
        /// Uploads display profile data to the device
        /// </summary>
        /// <param name="profileData"></param>
        /// <returns></returns>
        public bool UploadProfile(byte[] profileData)
        {
            if (!_session.IsOpen)
            {
                return false;
            }
            using (var request = _session.CreateRequest("/displaycalibration/uploaddisplayprofile", "POST"))
            {
                request.Headers.Add("x-myzenvira-src-device-name", DeviceName);
                request.Headers.Add("Cookie", Cookie);
                request.AdditionalContent = profileData;
                using (var response = request.GetResponse())
                {
                    if (response != null && response.Status == "200")
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Uploads bridge data to the device
        /// Currently this uploads an sql file that has the color informaiton in it.
        /// </summary>
        /// <param name="bridgeName">This is the name the file will be as seen on the device</param>
        /// <param name="provider">This is the IMobileZenviraDisplayColorProvider to get the information from</param>
        /// <param name="userState">Additional data you want to pass on</param>
        /// <returns></returns>
        public bool UploadBridgeColorData(string bridgeName, IMobileZenviraDisplayColorProvider provider, object userState)
        {
            // The extension is added before any checks, and the name goes into the URL path
            // without escaping.
            bridgeName += ".dat";
            if (provider == null)
            {
                return false;
            }
            if (!_session.IsOpen)
            {
                return false;
            }

            // GetTempFileName creates an empty file. SQLite opens a zero-length file as a new
            // database.
            var tempPath = Path.GetTempFileName();
            { // Create and open the new sql database
                IntPtr db;
                // A failed open returns false and leaves the temp file on disk.
                if (SQLite3Wrapper.sqlite3_open(tempPath, out db) != 0)
                {
                    return false;
                }
                var result = SQLite3Wrapper.sqlite3_exec(db, "CREATE TABLE cmyk (number TEXT PRIMARY KEY, c INTEGER, m INTEGER, y INTEGER, k INTEGER );", IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
                // The PRIMARY KEY already makes number unique, so this index duplicates that rule.
                result |= SQLite3Wrapper.sqlite3_exec(db, @"CREATE UNIQUE INDEX ""number_index"" ON ""cmyk""(""number"")", IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);

                // Start the transaction
                result |= SQLite3Wrapper.sqlite3_exec(db, "BEGIN TRANSACTION;", IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
                // This loops through and injects all the new colors into the sql database
                var count = provider.GetColorCount(userState);
                for (uint i = 0; i < count; i++)
                {
                    var colorName = provider.GetColorName(i, userState);
                    byte c, m, y, k;
                    provider.GetColorCmyk(i, out c, out m, out y, out k, userState);
                    // Single quotes in the name are doubled so the name stays a valid literal.
                    // The insert's return code is not checked, so a duplicate name fails its insert
                    // and the loop carries on. A null name is stored as an empty string.
                    SQLite3Wrapper.sqlite3_exec(db, String.Format(@"INSERT INTO cmyk (number, c, m, y, k) VALUES ( '{0}', ""{1}"", ""{2}"", ""{3}"", ""{4}"" ); ", (colorName ?? "").Replace("'", "''"), c, m, y, k), IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
                }
                // End the transaction and closes the database
                result |= SQLite3Wrapper.sqlite3_exec(db, "COMMIT TRANSACTION;", IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
                SQLite3Wrapper.sqlite3_close(db);
                // A failed table set-up or commit leaves an incomplete database, so nothing is uploaded.
                if (result != 0)
                {
                    File.Delete(tempPath);
                    return false;
                }
            }

            byte[] data;
            {
                try
                {  // Load the content of the temp file to the data variable
                    // The database must be closed before this read so that the committed data is
                    // in the file.
                    data =  File.ReadAllBytes(tempPath); 
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {  // Delete the temp file now that its completed with
                    // Runs on success and on failure, so the temp file is removed either way.
                    File.Delete(tempPath);  
                }
            }

            { // Upload the data to the device
                using (var request = _session.CreateRequest(String.Format("/bridgecmyk/uploaddata/{0}", bridgeName), "POST"))
                {
                    request.Headers.Add("x-myzenvira-src-device-name", DeviceName);
                    request.Headers.Add("Cookie", Cookie);
                    request.AdditionalContent = data;
                    using (var response = request.GetResponse())
                    {
                        if (response != null && response.Status == "200")
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Gets the cookie used by this service
        /// </summary>
        public string Cookie { get; private set; }

        /// <summary>
        /// Gets what the name of the service is as known by the device
        /// </summary>
        public string DeviceName { get; private set; }

        /// <summary>
        /// Gets the session active on this service
        /// </summary>
        public MobileInetSession Session
        {
            get
            {
                return _session;
            }
        }
    }
}

using System;

namespace AlraLio.Utility {
    /// <summary>
    /// Provides information about the current OS the application is running on.
    /// </summary>
    public class OSInfoProvider {
        #region Constructors
        /// <summary>
        /// Constructs an new instance of the <c>OSInfoProvider</c> class.
        /// </summary>
        public OSInfoProvider() { }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns OS name
        /// </summary>
        public string GetOsName() {
            //we only deal with Windows OSs so far
            OperatingSystem osInfo = Environment.OSVersion;
            return GetOsName(osInfo.Platform, osInfo.Version.Major, osInfo.Version.Minor);
        }
        #endregion

        /// <summary>
        /// Only Windows NT 5.0, 5.1 and 5.2 are recognised; any other platform or version throws
        /// ArgumentException.
        /// </summary>
        public string GetOsName(PlatformID platformID, int iVersionMajor, int iVersionMinor) {
            if (platformID == PlatformID.Win32NT && iVersionMajor == 5) {
                switch (iVersionMinor) {
                    case 0:
                        return "Windows 2000";
                    case 1:
                        return "Windows XP";
                    case 2:
                        return "Windows Server 2003";
                }
            }

            throw new ArgumentException("Unsupposed OS");
        }
    }
}

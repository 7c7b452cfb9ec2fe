using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using WelroLio.Core.Config;
using WelroLio.Core.Utility;

namespace WelroLio.Core.ColorUtility
{
    /// <summary>
    /// The age of a display's ICC profile (the profile Windows assigns to the display, gdi32
    /// GetICMProfile) from the creation date in its header; a profile is out of date when it is
    /// older than 30 days. A display without a profile (or where gdi32 can't tell) has an empty
    /// profile name and age 0, and is not out of date. The ages are kept per display until a check
    /// forces them to be read again.
    /// </summary>
    [InjectedSingleton]
    public class DisplayProfileAgeChecker : IDisplayProfileAgeChecker
    {
        public const int MaximumAgeInDays = 30;
        private const int IccHeaderLength = 128;
        private const int IccDateOffset = 24;

        private readonly IDateTimeUtility _dateTimeUtility;
        private readonly ILogger _logger;
        private readonly Dictionary<int, ProfileAgeInfo> _profileAgeInfos = new Dictionary<int, ProfileAgeInfo>();

        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr CreateDC(string driver, string device, string output, IntPtr initData);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteDC(IntPtr hdc);

        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)]
        private static extern bool GetICMProfile(IntPtr hdc, ref uint nameLength, StringBuilder fileName);

        public DisplayProfileAgeChecker(IDateTimeUtility dateTimeUtility, ILogger logger)
        {
            _dateTimeUtility = dateTimeUtility;
            _logger = logger;
        }

        public ProfileAgeInfo GetProfileAgeInfo(int displayIndex, bool forceRefresh)
        {
            lock (_profileAgeInfos)
            {
                ProfileAgeInfo profileAgeInfo;
                if (forceRefresh || !_profileAgeInfos.TryGetValue(displayIndex, out profileAgeInfo))
                {
                    profileAgeInfo = CreateProfileAgeInfo(GetDisplayProfilePath(displayIndex));
                    _profileAgeInfos[displayIndex] = profileAgeInfo;
                }
                return profileAgeInfo;
            }
        }

        public ProfileAgeInfo CreateProfileAgeInfo(string profileName, DateTime profileDate)
        {
            int ageInDays = Math.Max(0, (int)(_dateTimeUtility.Now - profileDate).TotalDays);
            return new ProfileAgeInfo { ProfileName = profileName, AgeInDays = ageInDays, IsProfileOutOfDate = ageInDays > MaximumAgeInDays };
        }

        /// <summary>
        /// The age of the profile file: its name and the creation date of its header.
        /// </summary>
        internal ProfileAgeInfo CreateProfileAgeInfo(string profilePath)
        {
            DateTime? profileDate = profilePath == null ? null : ReadProfileDate(profilePath);
            if (profileDate == null)
            {
                return new ProfileAgeInfo { ProfileName = string.Empty };
            }
            return CreateProfileAgeInfo(Path.GetFileNameWithoutExtension(profilePath), profileDate.Value.ToLocalTime());
        }

        /// <summary>
        /// The creation date (UTC) of an ICC profile: six big-endian 16-bit numbers at byte 24 of
        /// its header (year, month, day, hours, minutes, seconds); null when the file can't be read
        /// or holds no valid date.
        /// </summary>
        private DateTime? ReadProfileDate(string profilePath)
        {
            byte[] header = new byte[IccHeaderLength];
            try
            {
                using (FileStream stream = File.OpenRead(profilePath))
                {
                    if (stream.Read(header, 0, IccHeaderLength) < IccHeaderLength)
                    {
                        return null;
                    }
                }
                int[] fields = new int[6];
                for (int index = 0; index < fields.Length; index++)
                {
                    fields[index] = (header[IccDateOffset + 2 * index] << 8) | header[IccDateOffset + 2 * index + 1];
                }
                return new DateTime(fields[0], fields[1], fields[2], fields[3], fields[4], fields[5], DateTimeKind.Utc);
            }
            catch (Exception exc) when (exc is IOException || exc is UnauthorizedAccessException || exc is ArgumentOutOfRangeException)
            {
                _logger.ErrorFormat("Could not read the date of display profile [{0}]: {1}", profilePath, exc.Message);
                return null;
            }
        }

        /// <summary>
        /// The path of the profile Windows assigns to the display, or null.
        /// </summary>
        private string GetDisplayProfilePath(int displayIndex)
        {
            Screen[] screens = Screen.AllScreens;
            if (displayIndex < 0 || displayIndex >= screens.Length)
            {
                return null;
            }
            try
            {
                IntPtr hdc = CreateDC(null, screens[displayIndex].DeviceName, null, IntPtr.Zero);
                if (hdc == IntPtr.Zero)
                {
                    return null;
                }
                try
                {
                    uint nameLength = 260;
                    StringBuilder fileName = new StringBuilder((int)nameLength);
                    return GetICMProfile(hdc, ref nameLength, fileName) ? fileName.ToString() : null;
                }
                finally
                {
                    DeleteDC(hdc);
                }
            }
            catch (Exception exc) when (exc is DllNotFoundException || exc is EntryPointNotFoundException)
            {
                _logger.DebugFormat("No display profile here: {0}", exc.Message);
                return null;
            }
        }
    }
}

using System.Globalization;
using System.Resources;

namespace WelroLio.Core.Device
{
    /// <summary>
    /// The device texts (DeviceStrings.resx): calibration statuses, measuring modes and measurement
    /// conditions, by name (e.g. "CalibrationStatus_Calibrated", "DeviceMode_Reflective").
    /// </summary>
    public static class DeviceStrings
    {
        private static readonly ResourceManager ResourceManager = new ResourceManager("WelroLio.UI.Device.DeviceStrings", typeof(DeviceStrings).Assembly);

        public static CultureInfo Culture { get; set; }

        /// <summary>The text of the name, or null when there is none.</summary>
        public static string Get(string name)
        {
            return ResourceManager.GetString(name, Culture);
        }
    }
}

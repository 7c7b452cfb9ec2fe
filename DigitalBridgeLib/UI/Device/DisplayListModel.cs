using System;
using System.Windows.Forms;
using WelroLio.Core.Config;

namespace WelroLio.Core.Models
{
    /// <summary>
    /// The screens attached, in the order Windows Forms lists them. A display is named by its device
    /// name (without the "\\.\" prefix), or with the secondary description format and its number
    /// (index + 1) when it has none.
    /// </summary>
    [InjectedSingleton]
    public class DisplayListModel : IDisplayListModel
    {
        private const string DeviceNamePrefix = @"\\.\";

        public int DisplayCount
        {
            get { return Screen.AllScreens.Length; }
        }

        public int PrimaryDisplayIndex
        {
            get { return Array.FindIndex(Screen.AllScreens, screen => screen.Primary); }
        }

        public string GetDisplayName(int displayIndex, string secondaryDisplayDescription)
        {
            Screen[] screens = Screen.AllScreens;
            string deviceName = displayIndex >= 0 && displayIndex < screens.Length ? screens[displayIndex].DeviceName : null;
            if (!string.IsNullOrEmpty(deviceName) && deviceName.StartsWith(DeviceNamePrefix, StringComparison.Ordinal))
            {
                deviceName = deviceName.Substring(DeviceNamePrefix.Length);
            }
            return string.IsNullOrEmpty(deviceName) ? string.Format(secondaryDisplayDescription, displayIndex + 1) : deviceName;
        }
    }
}

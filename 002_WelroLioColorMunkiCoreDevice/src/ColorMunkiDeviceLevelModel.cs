/*
 * Reports whether the wrapped device is a photo model by reading its IsPhoto attribute on each
 * access.
 */
using AlraLio.DeviceServices;

namespace WelroLio.ColorMunki.Core.Device
{
    public class ColorMunkiDeviceLevelModel : IColorMunkiDeviceLevelModel
    {
        private readonly IXRDeviceWrapper _deviceWrapper;

        public ColorMunkiDeviceLevelModel(IXRDeviceWrapper deviceWrapper)
        {
            _deviceWrapper = deviceWrapper;
        }

        public bool IsPhoto
        {
            // The comparison is exact and case-sensitive: only "yes" counts, so "Yes" or null
            // gives false.
            get { return _deviceWrapper.GetAttributeStringValue("IsPhoto") == "yes"; }
        }
    }
}

/*
 * Answers two readiness questions about a ColorMunki device by reading state from its device
 * wrapper on each call, with nothing cached.
 */
using AlraLio.DeviceServices;

namespace WelroLio.ColorMunki.Core.Device
{
    public class ColorMunkiDeviceExtender : IColorMunkiDeviceExtender
    {
        const string SensorPositionAttributeName = "SensorPosition";
        const string DownSensorPositionName = "Substrate";
        private readonly IXRDeviceWrapper _deviceWrapper;

        public ColorMunkiDeviceExtender(IXRDeviceWrapper deviceWrapper)
        {
            _deviceWrapper = deviceWrapper;
        }

        public bool IsReadyToCalibrate
        {
            // True only when the current mode name is exactly empty; a null name gives false.
            get { return _deviceWrapper.CurrentModeName == string.Empty; }
        }

        public bool IsAvailableToMeasureDisplay
        {
            get
            {
                // True only for an exact, case-sensitive match with Substrate; a missing or
                // differently cased value gives false.
                string sensorPosition = _deviceWrapper.GetAttributeStringValue(SensorPositionAttributeName);
                return sensorPosition == DownSensorPositionName;
            }
        }
    }
}

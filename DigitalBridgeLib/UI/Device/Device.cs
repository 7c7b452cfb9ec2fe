using System;
using System.Collections.Generic;
using AlraLio.DeviceServices;
using WelroLio.Core.ColorObjects;

namespace WelroLio.Core.Device
{
    /// <summary>
    /// A measuring device of the device centre: the device services' device with the branding of its
    /// device plugin (none when no plugin brands it). Its state is read from the device each time.
    /// </summary>
    internal class Device : IDevice
    {
        private const string IlluminationAttributeName = "Illumination";
        private const string M0IlluminationName = "M0";
        private const string M2IlluminationName = "M2";
        private const string M3IlluminationName = "M3";

        private readonly IXRDeviceWrapper _deviceWrapper;
        private readonly IDeviceBrandingSet _branding;

        public Device(IXRDeviceWrapper deviceWrapper, IDeviceBrandingSet branding)
        {
            _deviceWrapper = deviceWrapper;
            _branding = branding;
        }

        /// <summary>
        /// The device services' device this device stands for.
        /// </summary>
        public IXRDeviceWrapper DeviceWrapper
        {
            get { return _deviceWrapper; }
        }

        public string Name
        {
            get { return _deviceWrapper.Name; }
        }

        /// <summary>
        /// The device's name and serial number, the same for every connection of one device.
        /// </summary>
        public string DeviceId
        {
            get { return string.Format("{0} {1}", Name, SerialNumber); }
        }

        public string DisplayName
        {
            get { return HasBranding && _branding.HasCustomName ? _branding.CustomDisplayName : _deviceWrapper.DisplayName; }
        }

        public string ModelNumber
        {
            get { return _deviceWrapper.ModelNumber; }
        }

        public string SerialNumber
        {
            get { return _deviceWrapper.SerialNumber; }
        }

        public string License
        {
            get { return _deviceWrapper.License; }
        }

        public string FirmwareVersionDescription
        {
            get { return _deviceWrapper.FirmwareVersionDescription; }
        }

        public IDeviceBrandingSet Branding
        {
            get { return _branding; }
        }

        public bool HasBranding
        {
            get { return _branding != null; }
        }

        /// <summary>
        /// Connected, enabled and not held by another application.
        /// </summary>
        public bool IsAvailableToApplication
        {
            get { return _deviceWrapper.IsConnected && _deviceWrapper.IsEnabled && _deviceWrapper.IsAvailable; }
        }

        public bool IsLocked
        {
            get { return _deviceWrapper.IsLocked; }
            set { _deviceWrapper.IsLocked = value; }
        }

        /// <summary>
        /// The device's mode names are the names of the modes; a mode the device names otherwise
        /// reads as the first (reflective).
        /// </summary>
        public DeviceModes CurrentMode
        {
            get
            {
                DeviceModes mode;
                Enum.TryParse(_deviceWrapper.CurrentModeName, out mode);
                return mode;
            }
            set { _deviceWrapper.CurrentModeName = value.ToString(); }
        }

        /// <summary>
        /// The mode, and the measurement condition it measures in when the palette sets one.
        /// </summary>
        public string CurrentModeDescription(MeasurementUVFilters measurementCondition)
        {
            string mode = DeviceStrings.Get("DeviceMode_" + CurrentMode);
            string condition = DeviceStrings.Get("MeasurementCondition_" + measurementCondition);
            return condition == null ? mode : string.Format(DeviceStrings.Get("DeviceModeWithConditionFormat"), mode, condition);
        }

        public XRCalibrationStatus CalibrationStatus
        {
            get { return _deviceWrapper.CalibrationStatus; }
        }

        public string CalibrationStatusDescription
        {
            get { return DeviceStrings.Get("CalibrationStatus_" + CalibrationStatus); }
        }

        public bool IsCalibrating
        {
            get { return CalibrationStatus == XRCalibrationStatus.Calibrating; }
        }

        public bool IsReadyToCalibrate
        {
            get { return IsAvailableToApplication && !IsCalibrating; }
        }

        public bool IsNotReadyToCalibrateFromAbove
        {
            get { return false; }
        }

        public bool IsNotReadyToCalibrateFromBelow
        {
            get { return false; }
        }

        public bool IsNotCalibratedReadyToCalibrate
        {
            get { return CalibrationStatus == XRCalibrationStatus.NotCalibrated && IsReadyToCalibrate; }
        }

        public bool IsNotCalibratedNotReadyToCalibrate
        {
            get { return CalibrationStatus == XRCalibrationStatus.NotCalibrated && !IsReadyToCalibrate; }
        }

        public bool IsCalibratedNotAvailableToMeasureReflective
        {
            get { return CalibrationStatus == XRCalibrationStatus.Calibrated && !IsAvailableToMeasureReflective; }
        }

        public bool IsAvailableToMeasureReflective
        {
            get { return CalibrationStatus == XRCalibrationStatus.Calibrated && _deviceWrapper.Modes.Contains(DeviceModes.Reflective.ToString()); }
        }

        public bool IsAvailableToMeasureDisplay
        {
            get { return CalibrationStatus == XRCalibrationStatus.Calibrated && _deviceWrapper.Modes.Contains(DeviceModes.MeasurementWindow.ToString()); }
        }

        public bool IsInM0IlluminationMode
        {
            get { return _deviceWrapper.GetAttributeStringValue(IlluminationAttributeName) == M0IlluminationName; }
        }

        public bool IsLimitedToM0IlluminationMode
        {
            get { return IsLimitedTo(M0IlluminationName); }
        }

        public bool IsLimitedToM2IlluminationMode
        {
            get { return IsLimitedTo(M2IlluminationName); }
        }

        public bool IsLimitedToM3IlluminationMode
        {
            get { return IsLimitedTo(M3IlluminationName); }
        }

        /// <summary>
        /// Whether the illumination is the only one the device has.
        /// </summary>
        private bool IsLimitedTo(string illuminationName)
        {
            List<string> illuminations = _deviceWrapper.IlluminationModes;
            return illuminations.Count == 1 && illuminations[0] == illuminationName;
        }

        public string GetAttributeStringValue(string attributeName)
        {
            return _deviceWrapper.GetAttributeStringValue(attributeName);
        }

        public void SendCalibrateCommand()
        {
            using (_deviceWrapper.SendCalibrateCommand())
            {
            }
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}

using System;
using System.Collections.Generic;
using AlraLio.DeviceServices;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Models;

namespace WelroLio.Core.Device
{
    /// <summary>
    /// The measuring modes of a device.
    /// </summary>
    public enum DeviceModes
    {
        Reflective,
        Transmissive,
        MeasurementWindow,
        UVResponseSpot,
        UVResponseAnyArea,
        UVResponseTransmission
    }

    /// <summary>
    /// Which completion of a sent command the caller waits for.
    /// </summary>
    public enum CommandCompletedDelegateTypes
    {
        CommandCompleted,
        MeasurementCompleted
    }

    /// <summary>
    /// A measuring device (over the device services' device), with its branding.
    /// </summary>
    public interface IDevice
    {
        string Name { get; }
        string DeviceId { get; }
        string DisplayName { get; }
        string ModelNumber { get; }
        string SerialNumber { get; }
        string License { get; }
        string FirmwareVersionDescription { get; }
        IDeviceBrandingSet Branding { get; }
        bool HasBranding { get; }
        bool IsAvailableToApplication { get; }
        /// <summary>Whether one user (a running measurement) holds the device.</summary>
        bool IsLocked { get; set; }
        DeviceModes CurrentMode { get; set; }
        string CurrentModeDescription(MeasurementUVFilters measurementCondition);
        XRCalibrationStatus CalibrationStatus { get; }
        string CalibrationStatusDescription { get; }
        bool IsCalibrating { get; }
        bool IsReadyToCalibrate { get; }
        bool IsNotReadyToCalibrateFromAbove { get; }
        bool IsNotReadyToCalibrateFromBelow { get; }
        bool IsNotCalibratedReadyToCalibrate { get; }
        bool IsNotCalibratedNotReadyToCalibrate { get; }
        bool IsCalibratedNotAvailableToMeasureReflective { get; }
        bool IsAvailableToMeasureReflective { get; }
        bool IsAvailableToMeasureDisplay { get; }
        bool IsInM0IlluminationMode { get; }
        bool IsLimitedToM0IlluminationMode { get; }
        bool IsLimitedToM2IlluminationMode { get; }
        bool IsLimitedToM3IlluminationMode { get; }
        string GetAttributeStringValue(string attributeName);
        void SendCalibrateCommand();
    }

    /// <summary>
    /// The devices attached, their state changes and their measurements.
    /// </summary>
    public interface IDeviceCenter
    {
        IList<IDevice> Devices { get; }
        event Action<IDevice, XRDeviceCenterDeviceChangeType> DeviceUpdateReceived;
        event Action<IDevice> CalibrationNeeded;
        event Action<IDevice> CalibrationFailed;
        event Action<IDevice> DeviceDidBeginMeasure;
        event Action<IDevice, IXRMeasurementSetWrapper> MeasuredColorsReceived;
        event Action<IDevice, XRError?> NonCalMeasurementError;
        bool SendCommand(IDevice device, IXRDeviceCommandWrapper command, Action<IXRDeviceCommandResponseWrapper> responseReceived, CommandCompletedDelegateTypes completedType);
    }

    /// <summary>
    /// The device actions an application level allows.
    /// </summary>
    public enum DeviceActions
    {
        HandheldMeasurement
    }

    /// <summary>
    /// Which devices (and so which device actions) the application level supports.
    /// </summary>
    public interface IDeviceAppLevelModel
    {
        IList<string> GetSupportedDeviceNames(bool useStandardActivationMode);
        bool IsDeviceActionAllowed(IDevice device, DeviceActions action);
    }

    /// <summary>
    /// Base of the application-level device models of the plug-ins: an action is allowed on the
    /// supported devices.
    /// </summary>
    [WelroLio.Core.Config.ImplementsInjectionInterface(typeof(IDeviceAppLevelModel))]
    public abstract class DeviceAppLevelModelPluginBase : IDeviceAppLevelModel
    {
        public abstract IList<string> GetSupportedDeviceNames(bool useStandardActivationMode);

        public virtual bool IsDeviceActionAllowed(IDevice device, DeviceActions action)
        {
            return device != null && GetSupportedDeviceNames(true).Contains(device.Name);
        }
    }

    /// <summary>
    /// Builds the device services' command wrappers by command name.
    /// </summary>
    public interface IDeviceFactory
    {
        IXRDeviceCommandWrapper CreateCommandWrapper(string commandName);
    }

    /// <summary>
    /// Whether a command response reports success.
    /// </summary>
    public interface IDeviceResponseChecker
    {
        bool IsResponseSuccess(IXRDeviceCommandResponseWrapper response);
    }

    /// <summary>
    /// Turns a measurement set of a device model into colours.
    /// </summary>
    public interface IMeasurementSetToColorConverter
    {
        IList<IColor> Convert(IXRMeasurementSetWrapper measurementSet, string modelNumber, bool isReflective, MeasurementUVFilters measurementCondition);
    }

    /// <summary>
    /// Matches measured colours against the palettes in the background; calls back with the
    /// result palette and whether any colour matched.
    /// </summary>
    public interface IMatchExtractedColorsWorkerManager
    {
        void BeginMatching(IList<IColor> colors, IModelContext modelContext, Action<IPalette, bool> workComplete);
    }
}

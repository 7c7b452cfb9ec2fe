using WelroLio.Core.Device;
using AlraLio.DeviceServices;
namespace PrilaRo.Core.Device
{
    /// <summary>
    /// used by DeviceDisplayCalibrationWorker to detect when the active device's
    /// measurement mode changes.  Devices that support changing measurement modes
    /// will implement this.
    /// </summary>
    public interface IDeviceMeasurementModeFilter
    {
        /// <summary>
        /// Raised with the device and the kind of change, so a listener can react to the active
        /// device alone.
        /// </summary>
        event System.Action<IDevice, XRDeviceCenterDeviceChangeType> DeviceUpdateReceived;
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using AlraLio.DeviceServices;
using WelroLio.Core.Config;
using WelroLio.Core.Utility;

namespace WelroLio.Core.Device
{
    /// <summary>
    /// The devices of the device services' distributed device centre (029): their arrival, departure
    /// and updates, and the responses to their commands. A background thread turns the device
    /// centre's run loop every 20 ms (so the thread is in managed code between turns and ends with
    /// the application), and every event comes on that thread.
    /// A measure response (the device's button, or a measure command sent without a callback)
    /// raises DeviceDidBeginMeasure, then MeasuredColorsReceived, CalibrationNeeded (the device
    /// is not calibrated) or NonCalMeasurementError; a failed calibrate response raises
    /// CalibrationFailed. A command sent with SendCommand is answered to its callback only.
    /// Each device gets the branding of the device plugin (an assembly "*.Core.Device.dll" of the
    /// application folder) that brands its kind of device.
    /// </summary>
    [InjectedSingleton]
    public class DeviceCenter : IDeviceCenter
    {
        private const string DevicePluginFilePattern = "*.Core.Device.dll";
        private const string MeasureCommandName = "Measure";
        private const string CalibrateCommandName = "Calibrate";
        private const double CommandTimeoutSeconds = 30;
        private const int RunLoopInterval = 20;

        private readonly IInjectionContainer _injectionContainer;
        private readonly IDelegateHelper _delegateHelper;
        private readonly ILogger _logger;
        private readonly IDeviceServicesFactory _deviceServicesFactory = new DeviceServicesFactory();
        private readonly IXRDeviceCenterWrapper _deviceCenterWrapper;
        private readonly List<Device> _devices = new List<Device>();

        // The native centre calls these back: they stay referenced as long as the centre lives.
        private readonly XRDeviceCenterDeviceCallback _deviceCallback;
        private readonly XRDeviceCenterCommandResponseCallback _commandResponseCallback;
        private readonly XRDeviceCommandResponseCallback _sentCommandResponseCallback;
        private readonly GCHandle _observerHandle;

        public event Action<IDevice, XRDeviceCenterDeviceChangeType> DeviceUpdateReceived;
        public event Action<IDevice> CalibrationNeeded;
        public event Action<IDevice> CalibrationFailed;
        public event Action<IDevice> DeviceDidBeginMeasure;
        public event Action<IDevice, IXRMeasurementSetWrapper> MeasuredColorsReceived;
        public event Action<IDevice, XRError?> NonCalMeasurementError;

        public DeviceCenter(IInjectionContainer injectionContainer, IDelegateHelper delegateHelper, ILogger logger)
        {
            _injectionContainer = injectionContainer;
            _delegateHelper = delegateHelper;
            _logger = logger;
            _deviceCallback = OnDeviceChanged;
            _commandResponseCallback = OnCommandResponse;
            _sentCommandResponseCallback = OnSentCommandResponse;

            RegisterDevicePlugins();

            _deviceCenterWrapper = _deviceServicesFactory.CreateDeviceCenterWrapper();
            _deviceCenterWrapper.RegisterSource(AppDomain.CurrentDomain.FriendlyName);
            _observerHandle = GCHandle.Alloc(this);
            _deviceCenterWrapper.AddDeviceObserver(_observerHandle, null, _deviceCallback);
            _deviceCenterWrapper.AddCommandResponseObserver(_observerHandle, null, _commandResponseCallback, true);

            Thread runLoopThread = new Thread(RunLoop) { IsBackground = true, Name = "Device center" };
            runLoopThread.Start();
        }

        private void RunLoop()
        {
            while (true)
            {
                _deviceCenterWrapper.RunLoopOnce();
                Thread.Sleep(RunLoopInterval);
            }
        }

        public IList<IDevice> Devices
        {
            get
            {
                lock (_devices)
                {
                    return _devices.Cast<IDevice>().ToList();
                }
            }
        }

        public bool SendCommand(IDevice device, IXRDeviceCommandWrapper command, Action<IXRDeviceCommandResponseWrapper> responseReceived, CommandCompletedDelegateTypes completedType)
        {
            Device centerDevice = device as Device;
            lock (_devices)
            {
                if (centerDevice == null || !_devices.Contains(centerDevice))
                {
                    return false;
                }
            }

            // Freed when the response has been handed on.
            GCHandle responseHandle = GCHandle.Alloc(responseReceived);
            centerDevice.DeviceWrapper.SendCommandWithCallback(command, _sentCommandResponseCallback, responseHandle, CommandTimeoutSeconds);
            return true;
        }

        /// <summary>
        /// Registers the device plugins' assemblies, so their branding sets resolve by their
        /// interfaces.
        /// </summary>
        private void RegisterDevicePlugins()
        {
            foreach (string filePath in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, DevicePluginFilePattern))
            {
                try
                {
                    _injectionContainer.RegisterAssembly(Assembly.LoadFrom(filePath));
                }
                catch (BadImageFormatException)
                {
                    _logger.ErrorFormat("[{0}] is not a device plugin assembly", filePath);
                }
            }
        }

        /// <summary>
        /// The branding set of the device's kind, built for the device; null when no plugin brands
        /// it (or its pictures can't be loaded here).
        /// </summary>
        private IDeviceBrandingSet GetBranding(IXRDeviceWrapper deviceWrapper)
        {
            try
            {
                return CreateBranding(deviceWrapper);
            }
            catch (Exception exc)
            {
                _logger.ErrorFormat("No branding for device [{0}]: {1}", deviceWrapper.Name, exc.Message);
                return null;
            }
        }

        private IDeviceBrandingSet CreateBranding(IXRDeviceWrapper deviceWrapper)
        {
            Type brandingType;
            switch (deviceWrapper.Name)
            {
                case "ColorMunki":
                    brandingType = typeof(IColorMunkiDeviceBrandingSet);
                    break;
                case "ColorMunkiDisplayLite":
                    brandingType = typeof(IColorMunkiSmileDeviceBrandingSet);
                    break;
                case "i1 Display":
                case "i1d3":
                    brandingType = typeof(IEyeOneDisplayDeviceBrandingSet);
                    break;
                case "i1 Pro":
                case "i1 iO":
                    brandingType = typeof(IEyeOneProDeviceBrandingSet);
                    break;
                case "i1 Pro 3":
                    brandingType = typeof(Ii1Pro3DeviceBrandingSet);
                    break;
                default:
                    return null;
            }
            return (IDeviceBrandingSet)_injectionContainer.GetInstance(brandingType, deviceWrapper);
        }

        private Device FindDevice(Func<Device, bool> match)
        {
            lock (_devices)
            {
                return _devices.FirstOrDefault(match);
            }
        }

        /// <summary>
        /// The native centre's device observer.
        /// </summary>
        private void OnDeviceChanged(IntPtr observer, IntPtr devicePointer, XRDeviceCenterDeviceChangeType changeType)
        {
            try
            {
                Device device = FindDevice(candidate => candidate.DeviceWrapper.Pointer == devicePointer);
                if (device == null)
                {
                    if (changeType == XRDeviceCenterDeviceChangeType.Departure)
                    {
                        return;
                    }
                    IXRDeviceWrapper deviceWrapper = _deviceServicesFactory.CreateDeviceWrapper(devicePointer, false);
                    device = new Device(deviceWrapper, GetBranding(deviceWrapper));
                    lock (_devices)
                    {
                        _devices.Add(device);
                    }
                    _logger.InfoFormat("Device [{0}] arrived", device.Name);
                }
                else if (changeType == XRDeviceCenterDeviceChangeType.Departure)
                {
                    lock (_devices)
                    {
                        _devices.Remove(device);
                    }
                    _logger.InfoFormat("Device [{0}] departed", device.Name);
                }

                _delegateHelper.Invoke(DeviceUpdateReceived, device, changeType);
            }
            catch (Exception exc)
            {
                _logger.ErrorFormat("Device update failed: {0}", exc);
            }
        }

        /// <summary>
        /// The native centre's command-response observer: the responses to commands sent without a
        /// callback and to the devices' buttons.
        /// </summary>
        private void OnCommandResponse(IntPtr observer, IntPtr responsePointer)
        {
            try
            {
                using (IXRDeviceCommandResponseWrapper response = _deviceServicesFactory.CreateResponseWrapper(responsePointer, false))
                {
                    string commandName = response.Command.Name;
                    string deviceName = response.Command.DeviceNameOfResponse;
                    Device device = FindDevice(candidate => candidate.Name == deviceName);
                    if (device == null)
                    {
                        return;
                    }

                    if (commandName == MeasureCommandName)
                    {
                        OnMeasureResponse(device, response);
                    }
                    else if (commandName == CalibrateCommandName && !response.IsSuccess)
                    {
                        _logger.ErrorFormat("Device [{0}] failed to calibrate: {1}", device.Name, response.ErrorCodeString);
                        _delegateHelper.Invoke(CalibrationFailed, device);
                    }
                }
            }
            catch (Exception exc)
            {
                _logger.ErrorFormat("Device command response failed: {0}", exc);
            }
        }

        private void OnMeasureResponse(Device device, IXRDeviceCommandResponseWrapper response)
        {
            _delegateHelper.Invoke(DeviceDidBeginMeasure, device);
            if (response.IsSuccess)
            {
                // The handlers own the measurement set (the measurement watcher disposes it).
                IXRMeasurementSetWrapper measurementSet = response.CopyMeasurementSetWrapper();
                if (measurementSet != null)
                {
                    _delegateHelper.Invoke(MeasuredColorsReceived, device, measurementSet);
                }
            }
            else if (response.ErrorCode == XRError.DeviceNotCalibrated)
            {
                _delegateHelper.Invoke(CalibrationNeeded, device);
            }
            else
            {
                _logger.ErrorFormat("Device [{0}] failed to measure: {1}", device.Name, response.ErrorCodeString);
                _delegateHelper.Invoke(NonCalMeasurementError, device, response.ErrorCode);
            }
        }

        /// <summary>
        /// The callback of a command sent with SendCommand.
        /// </summary>
        private void OnSentCommandResponse(GCHandle userData, IntPtr devicePointer, IntPtr responsePointer)
        {
            try
            {
                Action<IXRDeviceCommandResponseWrapper> responseReceived = (Action<IXRDeviceCommandResponseWrapper>)userData.Target;
                userData.Free();
                using (IXRDeviceCommandResponseWrapper response = _deviceServicesFactory.CreateResponseWrapper(responsePointer, false))
                {
                    _delegateHelper.Invoke(responseReceived, response);
                }
            }
            catch (Exception exc)
            {
                _logger.ErrorFormat("Device command response failed: {0}", exc);
            }
        }
    }
}

using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using WelroLio.Core.Config;
using WelroLio.Core.Device;
using WelroLio.Core.Utility;
using AlraLio.DeviceServices;

namespace PrilaRo.Core.Device
{
    /// <summary>
    /// Forwards device attach and detach updates and tracks each device's last known mode by name.
    /// Updates from a device named "ColorMunki" may be held back for a second when its mode
    /// changes.
    /// </summary>
    [InjectedSingleton]
    public class DeviceMeasurementModeFilter : IDeviceMeasurementModeFilter
    {
        private readonly IDeviceCenter _deviceCenter;
        private readonly IDelegateHelper _delegateHelper;

        public class DeviceModeTimerInfo
        {
            public DeviceModes DeviceMode { get; set; }
            public Timer Timer { get; set; }
        }

        private readonly ConcurrentDictionary<string, DeviceModeTimerInfo> _deviceModeChangedTimers = new ConcurrentDictionary<string, DeviceModeTimerInfo>();

        public event Action<IDevice, XRDeviceCenterDeviceChangeType> DeviceUpdateReceived;

        public DeviceMeasurementModeFilter(IDeviceCenter deviceCenter, IDelegateHelper delegateHelper)
        {
            _deviceCenter = deviceCenter;
            _delegateHelper = delegateHelper;

            UpdateDeviceTimerDictionary(true);
            RegisterListeners();
        }

        private void RegisterListeners()
        {
            _deviceCenter.DeviceUpdateReceived += OnDeviceUpdateReceived;
        }

        /// <summary>
        /// The dictionary is synced first, so a newly attached device already has an entry when
        /// DelayFiringDeviceUpdate looks it up. The sync reports nothing of its own: the update
        /// itself names the device that arrived or departed.
        /// </summary>
        private void OnDeviceUpdateReceived(IDevice device, XRDeviceCenterDeviceChangeType changeType)
        {
            UpdateDeviceTimerDictionary(false);

            UpdateDeviceStatus(device, changeType);
        }

        /// <summary>
        /// Syncs the dictionary with the devices now attached. If anything was added or removed and
        /// shouldReportChange is set, it reports the first attached device with the last change type
        /// found.
        /// </summary>
        private void UpdateDeviceTimerDictionary(bool shouldReportChange)
        {
            var shouldFireChange = false;
            var deviceChangeType = default(XRDeviceCenterDeviceChangeType);

            foreach (var deviceInfo in _deviceCenter.Devices.Where(device => _deviceModeChangedTimers.Keys.FirstOrDefault(x => x == device.Name) == null))
            {
                _deviceModeChangedTimers.TryAdd(deviceInfo.Name, new DeviceModeTimerInfo { DeviceMode = deviceInfo.CurrentMode, Timer = null});
                shouldFireChange = true;
                deviceChangeType = XRDeviceCenterDeviceChangeType.Arrival;
            }

            foreach (var deviceKey in _deviceModeChangedTimers.Where(device => !_deviceCenter.Devices.Any(x => x.Name == device.Key)))
            {
                DeviceModeTimerInfo info;
                _deviceModeChangedTimers.TryRemove(deviceKey.Key, out info);
                shouldFireChange = true;
                deviceChangeType = XRDeviceCenterDeviceChangeType.Departure;
            }

            if (shouldFireChange && shouldReportChange)
            {
                // If the last device was detached, this is null and UpdateDeviceStatus does
                // nothing.
                UpdateDeviceStatus(_deviceCenter.Devices.FirstOrDefault(), deviceChangeType);
            }
        }

        private void UpdateDeviceStatus(IDevice device, XRDeviceCenterDeviceChangeType changeType)
        {
            if(device == null)
            {
                return;
            }

            //see comments in DelayFiringDeviceUpdate() below; a departure is passed on at once,
            //because the sync has already dropped the departed device's entry there
            if (device.Name != "ColorMunki" || changeType == XRDeviceCenterDeviceChangeType.Departure)
            {
                _delegateHelper.BeginInvoke(DeviceUpdateReceived, device, changeType);
            }
            else
            {
                DelayFiringDeviceUpdate(device, changeType);
            }
        }

        /// <remarks>
        /// We delay CM updates for a bit sometimes because the API doesn't 
        /// necessarily know that a vehicle device is calibrated, for instance, 
        /// in the window right after launching the app.  As soon as PCM 
        /// starts a measurement, though, the API will realize that it's 
        /// calibrated, and use that mode from that point on.  
        /// 
        /// The delay also means that we don't necessarily know the selected 
        /// mode when we fire our OnDeviceUpdateReceived event.  We've 
        /// tried to account for that in that method by checking for a 
        /// potential change in selected mode when we process the update.
        /// 
        /// This affected ColorMunki only, which is also why we filter by
        /// device name.
        /// </remarks>
        private void DelayFiringDeviceUpdate(IDevice device, XRDeviceCenterDeviceChangeType changeType)
        {
            DeviceModeTimerInfo deviceModeTimerInfo = null;
            var dictionaryDeviceKey = _deviceModeChangedTimers.Keys.FirstOrDefault(x => x == device.Name);

            if (dictionaryDeviceKey == null)
            {
                return;
            }
            if (!_deviceModeChangedTimers.TryGetValue(dictionaryDeviceKey, out deviceModeTimerInfo))
            {
                return;
            }

            // A changed mode replaces any pending timer, so quick mode changes restart the
            // one-second wait and only the last one is reported.
            if(deviceModeTimerInfo.DeviceMode != device.CurrentMode)
            {
                //dispose old timer if it exists (the device mode has changed)
                var timer = deviceModeTimerInfo.Timer;
                if (timer != null)
                {
                    timer.Dispose();
                }

                //create new timer for the delayed firing of the event with the new device mode                
                timer = new Timer(delegate(object x)
                                 {
                                     //fire event
                                     _delegateHelper.BeginInvoke(DeviceUpdateReceived, device, changeType);

                                     //update timer for device in our timer dictionary
                                     _deviceModeChangedTimers.TryRemove(dictionaryDeviceKey, out deviceModeTimerInfo);
                                     // When the timer fires, the entry is reset with Timer null,
                                     // so later updates with the same mode are passed on at once.
                                     _deviceModeChangedTimers.TryAdd(device.Name, new DeviceModeTimerInfo { DeviceMode = device.CurrentMode, Timer = null });
                                 }, this, 1000, Timeout.Infinite);
                _deviceModeChangedTimers.TryRemove(dictionaryDeviceKey, out deviceModeTimerInfo);
                _deviceModeChangedTimers.TryAdd(device.Name, new DeviceModeTimerInfo { DeviceMode = device.CurrentMode, Timer = timer });
            }
            else
            {
                // If the mode is unchanged but a timer is still pending, this update is dropped
                // and the timer's callback reports the device instead.
                if (deviceModeTimerInfo.Timer == null)
                {
                    //device mode has not changed and timer has no pending notification, we can fire event now 
                    _delegateHelper.BeginInvoke(DeviceUpdateReceived, device, changeType);
                }
            }
        }
    }
}

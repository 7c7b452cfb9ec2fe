using System;
using System.Collections.Generic;
using System.Linq;
using AlraLio.DeviceServices;
using WelroLio.Core.Config;
using WelroLio.Core.Device;
using WelroLio.Core.Utility;

namespace WelroLio.Core.Models
{
    /// <summary>
    /// The devices of the device centre and the one chosen for profiling a display. The choice is
    /// kept while its device is attached; the name stored in the options (StoreSelectedDeviceName)
    /// chooses the device of that name when none is chosen. DevicesUpdated comes when a device
    /// arrives or departs.
    /// </summary>
    [InjectedSingleton]
    public class DeviceSelectionModel : IDeviceSelectionModel
    {
        private static readonly OptionItem<string> SelectedDeviceNameOption = new OptionItem<string>("SelectedDeviceName", null, true);

        private readonly IDeviceCenter _deviceCenter;
        private readonly IOptionsModel _optionsModel;
        private readonly IDelegateHelper _delegateHelper;
        private IDevice _selectedDevice;

        public event Action DevicesUpdated;

        public DeviceSelectionModel(IDeviceCenter deviceCenter, IOptionsModel optionsModel, IDelegateHelper delegateHelper)
        {
            _deviceCenter = deviceCenter;
            _optionsModel = optionsModel;
            _delegateHelper = delegateHelper;
            _deviceCenter.DeviceUpdateReceived += OnDeviceUpdateReceived;
        }

        private void OnDeviceUpdateReceived(IDevice device, XRDeviceCenterDeviceChangeType changeType)
        {
            if (changeType == XRDeviceCenterDeviceChangeType.Arrival || changeType == XRDeviceCenterDeviceChangeType.Departure)
            {
                _delegateHelper.Invoke(DevicesUpdated);
            }
        }

        public IList<IDevice> Devices
        {
            get { return _deviceCenter.Devices; }
        }

        public bool HasDevices
        {
            get { return Devices.Count > 0; }
        }

        public IDevice SelectedDevice
        {
            get
            {
                IList<IDevice> devices = Devices;
                if (_selectedDevice != null && devices.Contains(_selectedDevice))
                {
                    return _selectedDevice;
                }
                string storedName = _optionsModel.GetValue(SelectedDeviceNameOption);
                return devices.FirstOrDefault(device => device.Name == storedName);
            }
            set { _selectedDevice = value; }
        }

        public bool HasSelectedDevice
        {
            get { return SelectedDevice != null; }
        }

        /// <summary>
        /// Empty when no device is chosen.
        /// </summary>
        public string SelectedDeviceDisplayName
        {
            get
            {
                IDevice selectedDevice = SelectedDevice;
                return selectedDevice == null ? string.Empty : selectedDevice.DisplayName;
            }
        }

        public void StoreSelectedDeviceName()
        {
            IDevice selectedDevice = SelectedDevice;
            if (selectedDevice == null)
            {
                return;
            }
            _optionsModel.SetValue(SelectedDeviceNameOption, selectedDevice.Name);
            _optionsModel.Save();
        }
    }
}

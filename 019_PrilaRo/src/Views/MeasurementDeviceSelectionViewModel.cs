using System;
using System.Collections.Generic;
using System.Linq;
using PrilaRo.Core.Device;
using PrilaRo.Core.Utility;
using PrilaRo.Properties;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.Device;
using WelroLio.Core.Events;
using WelroLio.Core.Models;
using WelroLio.Core.Utility;
using WelroLio.UI.Core;
using WelroLio.UI.Wizard;
using AlraLio.DeviceServices;

namespace PrilaRo.Views
{
    /// <summary>
    /// This class is the view model of a wizard page that allows to select a measurement device.
    /// </summary>
    public class MeasurementDeviceSelectionViewModel : WizardPageViewModelBase<IMeasurementDeviceSelectionView>, IMeasurementDeviceSelectionViewModel
    {
        #region Fields

        /// <summary>
        /// The injection container instance.
        /// </summary>
        private readonly IInjectionContainer _injectionContainer;

        /// <summary>
        /// The device center instance.
        /// </summary>
        private readonly IDeviceCenter _deviceCenter;

        /// <summary>
        /// The device measurement mode filter.
        /// </summary>
        private readonly IDeviceMeasurementModeFilter _deviceMeasurementModeFilter;

        /// <summary>
        /// The model context list model.
        /// </summary>
        private readonly IModelContextListModel _modelContextListModel;

        /// <summary>
        /// The device item factory instance.
        /// </summary>
        private readonly IDeviceItemFactory _deviceItemFactory;

        /// <summary>
        /// The dispatcher wrapper instance.
        /// </summary>
        private readonly IDispatcherWrapper _dispatcherWrapper;

        /// <summary>
        /// The palette that should currently be taken into account.
        /// </summary>
        private IPalette _palette;

        /// <summary>
        /// The selected device info item (wrapped in a list info item).
        /// </summary>
        private ListInfoItem<IDevice> _selectedDeviceItem;

        /// <summary>
        /// Holds the child devices as grouped and filtered views to bind to the UI.
        /// </summary>
        private IList<DeviceInfoGroup> _deviceGroups;

        /// <summary>
        /// Holds the devices that are currently measuring
        /// </summary>
        private readonly IList<IDevice> _devicesInMeasuringState = new List<IDevice>();

        /// <summary>
        /// Holds a ref to the device calibration view model. Lazy instantiated.
        /// </summary>
        private IDeviceCalibrationViewModel _deviceCalibrationViewModel;

        /// <summary>
        /// Holds a ref to the device info view model. Lazy instantiated.
        /// </summary>
        private IDeviceInfoViewModel _deviceInfoViewModel;

        /// <summary>
        /// Gets the device info view model.
        /// </summary>
        private IDeviceInfoViewModel DeviceInfoViewModel
        {
            get
            {
                // Created on first use through the injection container, so the device info page is
                // only built once a calibrated device leads to it; later calls reuse the same
                // instance.
                return _deviceInfoViewModel ?? (_deviceInfoViewModel = _injectionContainer.GetInstance<IDeviceInfoViewModel>());
            }
        }

        /// <summary>
        /// Gets the device calibration view model.
        /// </summary>
        private IDeviceCalibrationViewModel DeviceCalibrationViewModel
        {
            get
            {
                // Created on first use through the injection container; the same calibration page
                // instance is reused for every device that still needs calibration.
                return _deviceCalibrationViewModel ?? (_deviceCalibrationViewModel = _injectionContainer.GetInstance<IDeviceCalibrationViewModel>());
            }
        }

        /// <summary>
        /// The lock object.
        /// </summary>
        private readonly object _lockObject = new object();
        #endregion

        #region CTOR / DTOR
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        /// <param name="view">The view instance.</param>
        /// <param name="delegateHelper">The delegate helper instance.</param>
        /// <param name="injectionContainer">The injection container instance.</param>
        /// <param name="deviceCenter">The device center instance.</param>
        /// <param name="deviceMeasurementModeFilter">The device measurement mode filter.</param>
        /// <param name="modelContextListModel">The model context list model instance.</param>
        /// <param name="deviceItemFactory">The device item factory instance.</param>
        /// <param name="eventAggregator">The event aggregator instance.</param>
        /// <param name="dispatcherWrapper">The dispatcher wrapper instance.</param>
        public MeasurementDeviceSelectionViewModel(IMeasurementDeviceSelectionView view, IDelegateHelper delegateHelper, IInjectionContainer injectionContainer, IDeviceCenter deviceCenter, IDeviceMeasurementModeFilter deviceMeasurementModeFilter, IModelContextListModel modelContextListModel, IDeviceItemFactory deviceItemFactory, IEventAggregatorWrapper eventAggregator, IDispatcherWrapper dispatcherWrapper)
            : base(view, delegateHelper)
        {

            _injectionContainer = injectionContainer;
            _deviceCenter = deviceCenter;
            _deviceMeasurementModeFilter = deviceMeasurementModeFilter;
            _modelContextListModel = modelContextListModel;
            _deviceItemFactory = deviceItemFactory;
            _dispatcherWrapper = dispatcherWrapper;

            // The title is set before the listeners are attached, so no event handler runs against
            // a page without a title.
            ConfigureWizardPage();
            RegisterListeners(eventAggregator);
        }

        /// <summary>
        /// Registers the needed event handlers.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator instance.</param>
        private void RegisterListeners(IEventAggregatorWrapper eventAggregator)
        {
            // The device display request and the device update handlers are attached here; the
            // begin-measure and measured-colors handlers below are not detached in OnDispose.
            eventAggregator.Subscribe<DeviceDisplayRequestedEventPayload>(OnDeviceDisplayRequested);
            _deviceMeasurementModeFilter.DeviceUpdateReceived += OnDeviceUpdateReceived;

            _deviceCenter.DeviceDidBeginMeasure += OnDeviceDidBeginMeasure;
            _deviceCenter.MeasuredColorsReceived += OnMeasuredColorsReceived;
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Gets called when the view model gets disposed.
        /// </summary>
        protected override void OnDispose()
        {
            // Only the filter event is detached here; the aggregator subscription and the device
            // center events stay attached.
            _deviceMeasurementModeFilter.DeviceUpdateReceived -= OnDeviceUpdateReceived;
        }

        /// <summary>
        /// Called when a device should be displayed.
        /// </summary>
        /// <param name="e">The event payload.</param>
        private void OnDeviceDisplayRequested(DeviceDisplayRequestedEventPayload e)
        {
            // Make sure to only go ahead if this page is active for spec interface / device selection.
            if (!IsPageActive)
            {
                return;
            }

            // Selection triggers page navigation, so it is marshalled onto the UI thread. Index 0
            // is the single group that GenerateDeviceGroups always builds.
            _dispatcherWrapper.SafeDispatch(() =>
                                                {
                                                    // The first entry of the group is the disabled
                                                    // placeholder with a null value, so it can only
                                                    // match when the payload device is also null.
                                                    var selectedDevice = DeviceGroups[0].Items.FirstOrDefault(x => x.Value == e.Device);
                                                    if (selectedDevice != null)
                                                    {
                                                        SelectedDevice = selectedDevice;
                                                    }
                                                });
    
        }
        /// <summary>
        /// Gets called when new measurement data is received.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="measurements">The measurements.</param>
        private void OnMeasuredColorsReceived(IDevice device, IXRMeasurementSetWrapper measurements)
        {
            // The measuring list is shared with the begin-measure handler, which may run on
            // another thread.
            lock (_lockObject)
            {
                if (_devicesInMeasuringState.Contains(device))
                {
                    _devicesInMeasuringState.Remove(device);
                }
            }

            // Generate new device groups.
            GenerateDeviceGroups();
        }

        /// <summary>
        /// Gets called when a device did begin measuring.
        /// </summary>
        /// <param name="device">The device.</param>
        private void OnDeviceDidBeginMeasure(IDevice device)
        {
            lock (_lockObject)
            {
                // Only calibrated devices are tracked as measuring; a device that starts measuring
                // while uncalibrated is never added, and a repeated begin event does not add it
                // twice.
                if (!_devicesInMeasuringState.Contains(device) && device.CalibrationStatus == XRCalibrationStatus.Calibrated)
                {
                    _devicesInMeasuringState.Add(device);
                }
            }

            // Generate new device groups.
            GenerateDeviceGroups();
        }
        /// <summary>
        /// Gets called when a device was updated.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="changeType">The change type.</param>
        private void OnDeviceUpdateReceived(IDevice device, XRDeviceCenterDeviceChangeType changeType)
        {
            lock (_lockObject)
            {
                // Only update device info groups in case of a plugin search re-run. Will also happen at startup.
                if (changeType == XRDeviceCenterDeviceChangeType.Arrival || changeType == XRDeviceCenterDeviceChangeType.Departure)
                {
                    // Added or removed devices always change the list, so it is rebuilt without
                    // any further checks.
                    GenerateDeviceGroups();
                    return;
                }

                // In case we do not yet have a parent device if our group (because the first uncalibrated device
                // might not be the first device we get) or if the device is already in the list, update the list.
                if (DeviceGroups[0].Items.Count == 1 || DeviceGroups[0].Items.Any(item => item.Name == device.DisplayName))
                {
                    GenerateDeviceGroups();
                }
            }
        }
        #endregion

        #region Base Class Overrides / Init Methods
        /// <summary>
        /// Configures the wizard page view model.
        /// </summary>
        private void ConfigureWizardPage()
        {
            Title = Resources.DeviceSelectionViewModel_Name;
        }

        /// <summary>
        /// Called when this wizard page becomes activated.
        /// </summary>
        /// <param name="senderPage">The page that activated this page. Maybe null if unknown or not available.</param>
        /// <param name="userData">The user data.</param>
        protected override void OnPageActivated(IWizardPage senderPage, object userData)
        {
            // Read on every activation, so the device items are rated against the palette that is
            // selected at that moment.
            _palette = _modelContextListModel.PrimaryContext.SelectedPalette;
            
            if (_palette == null)
            {
                // Without a palette no groups are rebuilt and no device is selected; the previous
                // list stays bound.
                return;
            }

            GenerateDeviceGroups();

            if (userData == null)
            {
                return;
            }

            // A userData of another type casts to null, and setting SelectedDevice to null clears
            // the selection without navigating.
            var deviceToSelect = userData as ListInfoItem<IDevice>;
            SelectedDevice = deviceToSelect;
            // The setter raises no change notification itself, so the binding is told here.
            NotifyPropertyChanged("SelectedDevice");
        }

        #endregion

        #region Properties / Methods
        
        /// <summary>
        /// Gets or sets the selected device info item.
        /// </summary>
        public ListInfoItem<IDevice> SelectedDevice
        {
            get
            {
                return _selectedDeviceItem;
            }
            set
            {
                // Any non-null assignment, including a binding update from the UI, immediately
                // tries to leave the page.
                _selectedDeviceItem = value;
                if (value != null)
                {
                    GoToNextWizardPage();
                }
            }
        }

        /// <summary>
        /// Gets if we have a selected device.
        /// </summary>
        public bool HasSelectedDevice
        {
            get
            {
                return SelectedDevice != null;
            }
        }

        /// <summary>
        /// Goes to the next wizard page.
        /// </summary>
        private void GoToNextWizardPage()
        {
            // Guards against navigation from a selection made while another page is shown.
            if (!IsPageActive || SelectedDevice == null)
            {
                return;
            }

            var selectedDevice = SelectedDevice.Value;
            // Only a device that is calibrated and able to measure reflective goes to the info
            // page; every other status, including calibrated but unable to measure reflective,
            // goes to calibration.
            if (selectedDevice.CalibrationStatus == XRCalibrationStatus.Calibrated && !selectedDevice.IsCalibratedNotAvailableToMeasureReflective)
            {
                FireNextPageRequested(DeviceInfoViewModel, SelectedDevice);
            }
            else
            {
                var deviceCalibrationConfiguration = new DeviceCalibrationConfiguration(SelectedDevice, false);
                FireNextPageRequested(DeviceCalibrationViewModel, deviceCalibrationConfiguration);
            }
        }

        /// <summary>
        /// Gets the device info groups bound to the UI.
        /// </summary>
        public IList<DeviceInfoGroup> DeviceGroups
        {
            get
            {
                if (_deviceGroups == null)
                {
                    // Built lazily on first binding access, so the list may be created before any
                    // activation while _palette is still null.
                    GenerateDeviceGroups();
                }
                
                return _deviceGroups;
            }
        }

        /// <summary>
        /// Generates devices from the device center.
        /// </summary>
        private void GenerateDeviceGroups()
        {
            // Select and order devices.
            var sortedDevices = _deviceCenter.Devices.OrderBy(device => device.DisplayName);

            // Get our device group
            var newDeviceGroup = new DeviceInfoGroup { Name = Resources.MeasurementDeviceSelectionViewModel_DevicesGroup };
            // A disabled placeholder with a null device is always the first item, so a real device
            // always starts at index 1 in the group.
            var dummyDeviceItem = new ListInfoItem<IDevice>(null) { IsEnabled = false };
            newDeviceGroup.Items.Add(dummyDeviceItem);

            // Generate the device items, which will also establish calibration status.
            foreach (var device in sortedDevices)
            {
                // Generate available measurement mode devices.
                if (device.IsAvailableToApplication && device.HasBranding && device.Branding.IsMeasurementDevice)
                {
                    // Matched by DeviceId rather than by reference, so a device object that was
                    // recreated with the same id still counts as measuring.
                    bool isMeasuring;
                    lock (_lockObject)
                    {
                        isMeasuring = _devicesInMeasuringState.Any(x => x.DeviceId == device.DeviceId);
                    }
                    var deviceInfoItem = _deviceItemFactory.GenerateDeviceInfoItem(device, _palette, isMeasuring);
                    newDeviceGroup.Items.Add(deviceInfoItem);
                }
            }
            
            // A new list is assigned rather than the old one being modified, so the UI rebinds to
            // a complete snapshot.
            _deviceGroups = new List<DeviceInfoGroup> { newDeviceGroup };

            NotifyPropertyChanged("DeviceGroups");
        }

        #endregion
    }
}

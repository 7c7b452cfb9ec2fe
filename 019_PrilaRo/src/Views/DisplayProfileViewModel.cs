/*
 * Drives a wizard page that profiles a mobile display. It opens a service session and then a
 * calibration session to the display's host, and walks the selected measuring device through
 * connection, calibration, readiness and protection unlock. It then runs a measurement worker,
 * builds a profile from the measured colors and uploads it. Work that may block is queued through
 * _delegateHelper, and results arrive through device-center and worker events, so
 * CurrentProfileStep is the state that every path reads and sets, and each change refreshes the
 * instructions and command states. _lockObject guards the session fields and _sessionGeneration,
 * which leaving or disposing the page bumps so that sessions opened late get closed.
 */
namespace PrilaRo.Views
{
    using System;
    using System.Globalization;
    using System.Windows.Input;

    // Zenvira
    using PrilaRo.Core.Mobile;
    using PrilaRo.Properties;
    using WelroLio.Core.ColorObjects;
    using WelroLio.Core.Device;
    using WelroLio.Core.Events;
    using WelroLio.Core.Models;
    using WelroLio.Core.Utility;
    using WelroLio.UI.Core;
    using WelroLio.UI.Wizard;
    using AlraLio.DeviceServices;

    /// <summary>
    /// Page view model bound to IDisplayProfileView; its public text properties and its two
    /// commands are what the view reads, and they are refreshed together whenever the step changes.
    /// </summary>
    public class DisplayProfileViewModel : WizardPageViewModelBase<IDisplayProfileView>,
                                           IDisplayProfileViewModel
    {
        #region Fields

        private readonly IDeviceSelectionModel _deviceSelectionModel;
        private readonly IDeviceCenter _deviceCenter;
        private readonly ICommandHandler _commandHandler;
        private readonly IZenviraMobileFactory _zenviraMobileFactory;
        private readonly IProcessUtility _processUtility;
        private readonly IMobileDisplayMeasurementWorker _mobileDisplayMeasurementWorker;
        private readonly IMobileProfileGenerator _mobileProfileGenerator;
        private readonly ILogger _logger;
        private readonly IDeviceAppLevelModel _deviceAppLevelModel;
        private readonly IDateTimeUtility _dateTimeUtility;
        private readonly IDateConverter2001 _dateConverter2001;
        /// <summary>
        /// Carries DeviceExclusiveAccessRequestedEventPayload: true on activation asks for
        /// exclusive use of the device, and false gives it back to other users.
        /// </summary>
        private readonly IEventAggregatorWrapper _eventAggregator;
        /// <summary>
        /// Display chosen on the previous page, passed in as userData on activation; its
        /// MobileServiceInfo gives the host and port to connect to and receives the uploaded
        /// profile name and date.
        /// </summary>
        private DisplayInfoItem _selectedDisplay;
        /// <summary>
        /// Device captured at activation; events for any other device are ignored, and if this one
        /// drops out of the device list the page goes back.
        /// </summary>
        private IDevice _selectedDevice;
        /// <summary>
        /// Stored only under _lockObject by the background open step and set back to null by
        /// CloseSessions; the calibration session is opened from this session.
        /// </summary>
        private MobileCommunications.IMobileZenviraServiceSession _mobileServiceSession;
        /// <summary>
        /// Handed to the measurement worker in Profile; null while no calibration session is open.
        /// </summary>
        private MobileCommunications.IMobileZenviraDisplayCalibrationSession _mobileCalibrationSession;
        /// <summary>
        /// Becomes true once an unlock command returns true, and from then on later unlock requests
        /// pass true instead of false.
        /// </summary>
        private bool _hasAttemptedToUnlockDevice;
        private ProfileSteps _currentProfileStep;
        private ICommand _profileCommand;
        private ICommand _cancelCommand;
        /// <summary>
        /// Guards the two session fields and _sessionGeneration between the UI path and the
        /// background open steps; it is also held while device updates and device-list changes are
        /// handled.
        /// </summary>
        private readonly object _lockObject = new object();
        /// <summary>
        /// Changed each time the page is left or disposed, so a session opened in the background
        /// for an earlier activation is closed instead of kept.
        /// </summary>
        private int _sessionGeneration;

        #endregion
        #region Constructors, Destructors, and Factory Methods

        /// <summary>
        /// Stores the services, marks the page as never the final page and subscribes to device and
        /// worker events at once, before any activation, so every handler must check IsPageActive
        /// or the current step before acting.
        /// </summary>
        public DisplayProfileViewModel(IDisplayProfileView view, 
                                       IDelegateHelper delegateHelper,
                                       IDeviceSelectionModel deviceSelectionModel,
                                       IDeviceCenter deviceCenter,
                                       ICommandHandler commandHandler,
                                       IZenviraMobileFactory zenviraMobileFactory,
                                       IProcessUtility processUtility,
                                       IMobileDisplayMeasurementWorker mobileDisplayMeasurementWorker,
                                       IMobileProfileGenerator mobileProfileGenerator,
                                       ILogger logger,
                                       IDeviceAppLevelModel deviceAppLevelModel,
                                       IDateTimeUtility dateTimeUtility,
                                       IDateConverter2001 dateConverter2001,
                                       IEventAggregatorWrapper eventAggregator) : base(view, delegateHelper)
        {
            _deviceSelectionModel = deviceSelectionModel;
            _deviceCenter = deviceCenter;
            _commandHandler = commandHandler;
            _zenviraMobileFactory = zenviraMobileFactory;
            _processUtility = processUtility;
            _mobileDisplayMeasurementWorker = mobileDisplayMeasurementWorker;
            _mobileProfileGenerator = mobileProfileGenerator;
            _logger = logger;
            _deviceAppLevelModel = deviceAppLevelModel;
            _dateTimeUtility = dateTimeUtility;
            _dateConverter2001 = dateConverter2001;
            _eventAggregator = eventAggregator;

            ConfigureWizardPage();
            RegisterListeners();
        }

        #endregion

        #region Implementation of Disposable Pattern

        /// <summary>
        /// Removes every subscription RegisterListeners added, then under the lock bumps the
        /// generation and closes open sessions, so that a session still opening in the background
        /// is closed when it returns.
        /// </summary>
        protected override void OnDispose()
        {
            _deviceSelectionModel.DevicesUpdated -= OnDevicesUpdated;
            _deviceCenter.DeviceUpdateReceived -= OnDeviceUpdateReceived;
            _deviceCenter.CalibrationNeeded -= OnCalibrationNeeded;
            _deviceCenter.MeasuredColorsReceived -= OnMeasuredColorsReceived;
            _mobileDisplayMeasurementWorker.MeasurementComplete -= OnMeasurementComplete;
            _mobileDisplayMeasurementWorker.MeasurementFailed -= OnMeasurementFailed;
            lock (_lockObject)
            {
                _sessionGeneration++;
                CloseSessions();
            }
        }

        /// <summary>
        /// Keeps the page open on focus loss only while colors are being measured and sent; every
        /// other step lets it close.
        /// </summary>
        public override bool ShouldCloseOnFocusLost => CurrentProfileStep != ProfileSteps.SendColorsToService;

        #endregion

        /// <summary>
        /// Each subscription here is removed one for one in OnDispose, so adding one here means
        /// adding its removal there.
        /// </summary>
        private void RegisterListeners()
        {
            _deviceSelectionModel.DevicesUpdated += OnDevicesUpdated;

            _deviceCenter.DeviceUpdateReceived += OnDeviceUpdateReceived;
            _deviceCenter.CalibrationNeeded += OnCalibrationNeeded;
            _deviceCenter.MeasuredColorsReceived += OnMeasuredColorsReceived;
            _mobileDisplayMeasurementWorker.MeasurementComplete += OnMeasurementComplete;
            _mobileDisplayMeasurementWorker.MeasurementFailed += OnMeasurementFailed;
        }

        #region Device Change Handling

        /// <summary>
        /// Only acts while the page is active. It goes back when no devices remain or when the
        /// device taken at activation is no longer in the list; for example, if the selected device
        /// leaves Devices while calibration is awaited, sessions close and the previous page is
        /// requested.
        /// </summary>
        private void OnDevicesUpdated()
        {
            if (!IsPageActive)
            {
                return;
            }

            lock (_lockObject)
            {
                if (!_deviceSelectionModel.HasDevices || !_deviceSelectionModel.Devices.Contains(_selectedDevice))
                {
                    CloseSessionsAndGoBack();
                }
            }
        }

        /// <summary>
        /// The parameter and the field are both interface-typed, so == compares references, and an
        /// event must carry the same IDevice instance that was taken at activation.
        /// </summary>
        private bool ShouldHandleDeviceEvent(IDevice device)
        {
            // DisplayProfileViewModel subscribes to device center events before page is active, so early out if we
            // shouldn't be responding to events.
            return IsPageActive && (device == _selectedDevice);
        }

        /// <summary>
        /// Handles only Update changes for the selected device. While a waiting step is active,
        /// each update re-runs CheckDeviceState to pick the next step. During measurement, a device
        /// that is no longer available ends the profile as failed. Steps that do not depend on the
        /// device ignore the update.
        /// </summary>
        private void OnDeviceUpdateReceived(IDevice device, XRDeviceCenterDeviceChangeType changeType)
        {
            if (!ShouldHandleDeviceEvent(device) || changeType != XRDeviceCenterDeviceChangeType.Update)
            {
                return;
            }

            lock (_lockObject)
            {
                switch (CurrentProfileStep)
                {
                    case ProfileSteps.WaitForDeviceToConnect:
                    case ProfileSteps.WaitForDeviceToBeReadyForCalibration:
                    case ProfileSteps.WaitForDeviceToStartCalibration:
                    case ProfileSteps.WaitForDeviceToFinishCalibration:
                    case ProfileSteps.WaitForDeviceToBeReadyForMeasurement:
                    case ProfileSteps.WaitForDeviceDeviceProtectionUnlock:
                    case ProfileSteps.WaitForUserToStartProfile:
                        CheckDeviceState();
                        return;
                    case ProfileSteps.SendColorsToService:
                        // Because the step is still SendColorsToService,
                        // CancelMeasurementAndCloseSessions cancels the worker, which already sets
                        // ProfileFailed, and then closes both sessions.
                        if (!_selectedDevice.IsAvailableToApplication)
                        {
                            // We cannot recover, so cancel the profiling and close sessions
                            CancelMeasurementAndCloseSessions();
                            CurrentProfileStep = ProfileSteps.ProfileFailed;
                        }
                        return;
                    case ProfileSteps.NotStarted:
                    case ProfileSteps.OpenMobileServiceSession:
                    case ProfileSteps.OpenMobileCalibrationSession:
                    case ProfileSteps.UploadingProfile:
                    case ProfileSteps.ProfileFailed:
                        return;
                    default:
                        // Any value added to ProfileSteps has to be listed in this switch, or a
                        // device update during that step throws.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Sends the calibrate command only while WaitForDeviceToStartCalibration is active, when
        /// the selected device reports that calibration is needed.
        /// </summary>
        private void OnCalibrationNeeded(IDevice device)
        {
            if (!ShouldHandleDeviceEvent(device))
            {
                return;
            }

            if (CurrentProfileStep == ProfileSteps.WaitForDeviceToStartCalibration)
            {
                // User needs to start the calibration on the device and we are waiting for that to happen.
                _selectedDevice.SendCalibrateCommand();
            }
        }

        /// <summary>
        /// A measurement taken on the device while the page waits for the user acts like pressing
        /// Profile; in any other step it is ignored.
        /// </summary>
        private void OnMeasuredColorsReceived(IDevice device, IXRMeasurementSetWrapper measurementSet)
        {
            if (!ShouldHandleDeviceEvent(device))
            {
                return;
            }

            if (CanProfile())
            {
                Profile();
            }
        }
        #endregion
        #region UI Update Infrastructure

        private void ConfigureWizardPage()
        {
            CanBeFinalPage = false;
        }

        /// <summary>
        /// Used when profiling finishes, when it is cancelled and when the device disappears. It
        /// gives back exclusive access unless the worker is still running, closes sessions, then
        /// asks the wizard for the previous page.
        /// </summary>
        private void CloseSessionsAndGoBack()
        {
            // Device center supports multi-access to the device, when we were expecting to profile
            // a display we may not have been the only one using it to calibrate a display. Expand
            // the device center to all users before closing our sessions and then going back, so we
            // don't leave the device center hamstrung.
            if (!_mobileDisplayMeasurementWorker.IsRunning)
            {
                _eventAggregator.Publish(new DeviceExclusiveAccessRequestedEventPayload(false));
            }

            CloseSessions();
            FirePreviousPageRequested();
        }

        /// <summary>
        /// Closes the calibration session before the service session it was opened from, and sets
        /// each field to null, so a second call finds nothing to close.
        /// </summary>
        private void CloseSessions()
        {
            if (HasMobileCalibrationSession)
            {
                _logger.Info("Closing mobile calibration session");
                _mobileCalibrationSession.Close();
                _mobileCalibrationSession = null;
            }

            if (HasMobileServiceSession)
            {
                _logger.Info("Closing service calibration session");
                _mobileServiceSession.Close();
                _mobileServiceSession = null;
            }
        }

        /// <summary>
        /// Activation order: remember the display, request exclusive device access, take the device
        /// snapshot, clear any leftover session, build the main instructions, then start opening
        /// the service session. The snapshot has to come before MainInstructions because DeviceName
        /// reads _selectedDevice.
        /// </summary>
        protected override void OnPageActivated(IWizardPage senderPage, object userData)
        {
            // userData must be a DisplayInfoItem; a value of any other type makes this cast throw
            // InvalidCastException.
            _selectedDisplay = (DisplayInfoItem)userData;
            Title = DisplayName;

            // Device center supports multi-access to the device, but during profiling we want to stop
            // others from accessing it.
            _eventAggregator.Publish(new DeviceExclusiveAccessRequestedEventPayload(true));

            // This is a snapshot. We should not continue profiling if device is disconnected during profiling.
            _selectedDevice = _deviceSelectionModel.SelectedDevice;
            CloseSessions(); // Make sure we haven't leaked a session, there should never be one at this point.
            MainInstructions = string.Format(CultureInfo.CurrentCulture,
                                             Resources.DisplayProfileViewModel_MainInstructions,
                                             DisplayName,
                                             DeviceName);

            // Starts the background chain: service session, then calibration session, then
            // CheckDeviceState.
            BeginOpenMobileServiceSession();
        }

        /// <summary>
        /// The generation is bumped first, so an open step still running in the background closes
        /// its new session instead of storing it.
        /// </summary>
        protected override void OnLeftPage()
        {
            lock (_lockObject)
            {
                _sessionGeneration++;
                CancelMeasurementAndCloseSessions();
            }
        }

        /// <summary>
        /// During measurement it cancels the worker and publishes no release itself, since
        /// OnMeasurementComplete publishes one when the worker reports a cancelled completion. In
        /// every other step it releases exclusive access directly. Sessions are closed in both
        /// cases.
        /// </summary>
        private void CancelMeasurementAndCloseSessions()
        {
            if (CurrentProfileStep == ProfileSteps.SendColorsToService)
            {
                // Worker thread still going, cancel it.
                BeginCancelMeasurement();
            }
            else 
            {
                // Device center supports multi-access to the device, release our lock on it since this page isn't active
                // we shouldn't be preventing others from accessing it.
                _eventAggregator.Publish(new DeviceExclusiveAccessRequestedEventPayload(false));
            }

            CloseSessions();
        }

        /// <summary>
        /// The cancel is only requested, but the step becomes ProfileFailed at once, so a later
        /// MeasurementFailed event is logged as unexpected and ignored.
        /// </summary>
        private void BeginCancelMeasurement()
        {
            _mobileDisplayMeasurementWorker.BeginCancel();
            CurrentProfileStep = ProfileSteps.ProfileFailed;
        }

        /// <summary>
        /// These read the display and device taken at activation, so they are valid only after
        /// OnPageActivated has set both.
        /// </summary>
        private string DisplayName => _selectedDisplay.Name;
        private string DeviceName => _selectedDevice.DisplayName;
        private bool HasMobileServiceSession => _mobileServiceSession != null;
        private bool HasMobileCalibrationSession => _mobileCalibrationSession != null;

        #endregion

        #region Profiling Steps

        /// <summary>
        /// Captures the generation on the calling side before queuing. The queued work creates and
        /// opens the session, then compares generations under the lock. Example: 2 is captured, the
        /// user leaves while Open blocks and the generation becomes 3, so 2 != 3 and the new
        /// session is closed and dropped rather than stored.
        /// </summary>
        private void BeginOpenMobileServiceSession()
        {
            CurrentProfileStep = ProfileSteps.OpenMobileServiceSession;
            int generation = _sessionGeneration;

            // Don't want to lock up the UI, so begin on a separate thread.
            _delegateHelper.BeginInvoke(() => {
                // First open the Mobile Display Service because it is very lightweight and can provide
                // the display setup info when it is opened.

                var serviceInfo = _selectedDisplay.MobileServiceInfo;
                var serviceSession = _zenviraMobileFactory.CreateMobileSession(serviceInfo.HostName, serviceInfo.Port);
                // The session is stored even when Open fails, so CloseSessions closes it later;
                // only a successful open goes on to the calibration session.
                bool isOpen = serviceSession.Open(_processUtility.ComputerName);
                lock (_lockObject)
                {
                    if (generation != _sessionGeneration)
                    {
                        serviceSession.Close();
                        return;
                    }

                    _mobileServiceSession = serviceSession;
                }

                if (isOpen)
                {
                    BeginOpenMobileCalibrationSession();
                }
                else
                {
                    CurrentProfileStep = ProfileSteps.ProfileFailed;
                }
            });
        }

        /// <summary>
        /// Reads the generation and the service session together under the lock; a null session
        /// means the page was left and its sessions were closed, so the step stops there.
        /// </summary>
        private void BeginOpenMobileCalibrationSession()
        {
            CurrentProfileStep = ProfileSteps.OpenMobileCalibrationSession;

            // Don't want to lock up the UI, so begin on a separate thread.
            _delegateHelper.BeginInvoke(() => {
                int generation;
                MobileCommunications.IMobileZenviraServiceSession serviceSession;
                lock (_lockObject)
                {
                    generation = _sessionGeneration;
                    serviceSession = _mobileServiceSession;
                }

                if (serviceSession == null)
                {
                    return;
                }

                // CalibrateDisplay may return null. A stale generation closes whatever came back,
                // and otherwise a null result ends the profile as failed.
                var calibrationSession = serviceSession.CalibrateDisplay();
                lock (_lockObject)
                {
                    if (generation != _sessionGeneration)
                    {
                        calibrationSession?.Close();
                        return;
                    }

                    _mobileCalibrationSession = calibrationSession;
                }

                if (calibrationSession == null)
                {
                    CurrentProfileStep = ProfileSteps.ProfileFailed;
                    return;
                }

                // With both sessions open, the device state decides the first waiting step.
                CheckDeviceState();
            });
        }

        /// <summary>
        /// Maps device state to a step by checking, in order: available to the application, allowed
        /// to do handheld measurement, ready to calibrate, calibrating, ready to measure,
        /// protection locked. The first check that fails sets its waiting step and returns; passing
        /// all of them reaches WaitForUserToStartProfile. It runs again on each device update while
        /// a waiting step is active.
        /// </summary>
        private void CheckDeviceState()
        {
            if (!_selectedDevice.IsAvailableToApplication)
            {
                CurrentProfileStep = ProfileSteps.WaitForDeviceToConnect;
                return;
            }

            // A device that is not allowed the action gets the same connect-device prompt as one
            // that is unavailable.
            if (!_deviceAppLevelModel.IsDeviceActionAllowed(_selectedDevice, DeviceActions.HandheldMeasurement))
            {
                _logger.InfoFormat("The connected device [{0}] is not authorized to do handheld measurements in this application.", _selectedDevice.DisplayName);
                CurrentProfileStep = ProfileSteps.WaitForDeviceToConnect;
                return;
            }

            if (_selectedDevice.IsNotCalibratedNotReadyToCalibrate)
            {
                CurrentProfileStep = ProfileSteps.WaitForDeviceToBeReadyForCalibration;
                return;
            }

            if (_selectedDevice.IsNotCalibratedReadyToCalibrate)
            {
                // Devices whose branding supports user-initiated calibration wait for the user to
                // start it, and OnCalibrationNeeded then sends the command. Other devices are sent
                // the calibrate command at once and go straight to waiting for it to finish.
                if (_selectedDevice.Branding.SupportsUserInitiatedCalibration)
                {
                    CurrentProfileStep = ProfileSteps.WaitForDeviceToStartCalibration;
                }
                else
                {
                    CurrentProfileStep = ProfileSteps.WaitForDeviceToFinishCalibration;
                    _selectedDevice.SendCalibrateCommand();
                }

                return;
            }

            if (_selectedDevice.IsCalibrating)
            {
                CurrentProfileStep = ProfileSteps.WaitForDeviceToFinishCalibration;
                return;
            }

            if (!_selectedDevice.IsAvailableToMeasureDisplay)
            {
                CurrentProfileStep = ProfileSteps.WaitForDeviceToBeReadyForMeasurement;
                return;
            }

            // This has to be last device state check because you can't tell whether an INVALID display measurement
            // was because device protection is locked or just because the device is not placed in a display correctly.
            if (_selectedDevice.HasBranding &&
                _selectedDevice.Branding.RequiresProtectionUnlock &&
                _selectedDevice.Branding.DeviceProtection.IsLocked)
            {
                CurrentProfileStep = ProfileSteps.WaitForDeviceDeviceProtectionUnlock;

                // On the first attempt the unlock is sent with false, and the flag records whether
                // that call returned true; once a call has returned true, each later check that
                // still finds the device locked sends it with true.
                if (!_hasAttemptedToUnlockDevice)
                {
                    _hasAttemptedToUnlockDevice = _selectedDevice.Branding.DeviceProtection.SendProtectionUnlockCommand(false);
                }
                else
                {
                    _selectedDevice.Branding.DeviceProtection.SendProtectionUnlockCommand(true);
                }

                return;
            }

            

            // All checks passed; this is the only step in which CanProfile allows ProfileCommand.
            CurrentProfileStep = ProfileSteps.WaitForUserToStartProfile;
        }

        #endregion

        #region Profiling Steps UI Components

        /// <summary>
        /// Steps of the profiling flow. Every value must be handled in the switch in
        /// OnDeviceUpdateReceived and in SetInstructionsForCurrentProfileStep, because both throw
        /// on values they do not list.
        /// </summary>
        private enum ProfileSteps
        {
            NotStarted,
            OpenMobileServiceSession,
            OpenMobileCalibrationSession,
            WaitForDeviceToConnect,
            WaitForDeviceToBeReadyForCalibration,
            WaitForDeviceToStartCalibration,      
            WaitForDeviceToFinishCalibration,
            WaitForDeviceToBeReadyForMeasurement,
            WaitForDeviceDeviceProtectionUnlock,
            WaitForUserToStartProfile,
            SendColorsToService,
            UploadingProfile,
            ProfileFailed
        }

        /// <summary>
        /// Configures the instructions and visibility of wizard buttons for the current state of the profiling steps.
        /// </summary>
        private ProfileSteps CurrentProfileStep
        {
            get {return _currentProfileStep;}
            set
            {
                // Every assignment, even of the same value, rebuilds the instructions and the
                // command visibility and raises change notifications.
                _currentProfileStep = value;
                SetInstructionsForCurrentProfileStep();
            }
        }

        /// <summary>
        /// Starts from defaults (no text, Profile shown, Cancel hidden) and overrides them per
        /// step. The branding steps take their text from the selected device's branding, and
        /// ProfileFailed hides Profile. SendColorsToService and UploadingProfile show Cancel,
        /// though CanCancel keeps it disabled during upload.
        /// </summary>
        private void SetInstructionsForCurrentProfileStep()
        {
            string currentInstructions = null;
            string currentWaitInstructions = null;
            bool isProfileCommandVisible = true;
            bool isCancelCommandVisible = false;

            switch (CurrentProfileStep)
            {
                case ProfileSteps.OpenMobileServiceSession:
                    currentWaitInstructions = string.Format(CultureInfo.CurrentCulture,
                                                            Resources.DisplayProfileViewModel_ConnectingMessage,
                                                            DisplayName);
                    break;
                case ProfileSteps.OpenMobileCalibrationSession:
                    currentInstructions = string.Format(CultureInfo.CurrentCulture,
                                                        Resources.DisplayProfileViewModel_ConfirmInstructions, 
                                                        DisplayName);
                    break;
                case ProfileSteps.WaitForDeviceToConnect:
                    currentInstructions = string.Format(CultureInfo.CurrentCulture,
                                                        Resources.DisplayProfileViewModel_ConnectDeviceMessage,
                                                        DeviceName);
                    currentWaitInstructions = Resources.DisplayProfileViewModel_WaitingMessage;
                    break;
                case ProfileSteps.WaitForDeviceToBeReadyForCalibration:
                    currentInstructions = _selectedDevice.Branding.IsNotCalibratedNotReadyToCalibrateInstructions;
                    break;
                case ProfileSteps.WaitForDeviceToStartCalibration:
                    currentInstructions = _selectedDevice.Branding.IsNotCalibratedReadyToCalibrateInstructions;
                    break;
                case ProfileSteps.WaitForDeviceToFinishCalibration:
                    currentInstructions = string.Format(CultureInfo.CurrentCulture, 
                                                        Resources.DisplayProfileViewModel_CalibratingMessage,
                                                        DeviceName);
                    currentWaitInstructions = Resources.DisplayProfileViewModel_PleaseWait;
                    break;
                case ProfileSteps.WaitForDeviceToBeReadyForMeasurement:
                    currentInstructions = _selectedDevice.Branding.IsCalibratedNotReadyToMeasureInstructions;
                    break;
                case ProfileSteps.WaitForDeviceDeviceProtectionUnlock:
                    currentInstructions = _selectedDevice.Branding.IsWaitingForDeviceProtectionUnlockInstructions;
                    break;
                case ProfileSteps.WaitForUserToStartProfile:
                    currentInstructions = string.Format(CultureInfo.CurrentCulture, 
                                                        Resources.DisplayProfileViewModel_WaitForUserClickMessage, 
                                                        DisplayName, 
                                                        DeviceName);
                   break;
                case ProfileSteps.SendColorsToService:
                    currentWaitInstructions = Resources.DisplayProfileViewModel_MeasuringMessage;
                    isCancelCommandVisible = true;
                    break;
                case ProfileSteps.UploadingProfile:
                    currentWaitInstructions = string.Format(CultureInfo.CurrentCulture,
                                                            Resources.DisplayProfileViewModel_UploadingMessage,
                                                            DisplayName);
                    isCancelCommandVisible = true;
                    break;
                case ProfileSteps.ProfileFailed:
                    // The failure text names the app and the device from the display's service
                    // info, not the measuring device.
                    var serviceInfo = _selectedDisplay.MobileServiceInfo;
                    currentInstructions = string.Format(CultureInfo.CurrentCulture, 
                                                        Resources.DisplayProfileViewModel_FailedMessage,
                                                        serviceInfo.AppName,
                                                        serviceInfo.DeviceName);
                    isProfileCommandVisible = false;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
                // NotStarted keeps all the defaults: no text, Profile shown, Cancel hidden.
                case ProfileSteps.NotStarted:
                    break;
            }

            // The properties are assigned before the notification, so bindings read the new
            // values.
            CurrentInstructions = currentInstructions;
            CurrentWaitInstructions = currentWaitInstructions;
            IsProfileCommandVisible = isProfileCommandVisible;
            IsCancelCommandVisible = isCancelCommandVisible;
            NotifyPropertiesAndCommandChanged();
        }

        /// <summary>
        /// Raises notifications for all public properties, then asks both commands to re-query
        /// CanExecute, since whether they are enabled depends on the step.
        /// </summary>
        private void NotifyPropertiesAndCommandChanged()
        {
            NotifyAllPublicPropertiesChanged();
            _commandHandler.RaiseCanExecuteChanged(ProfileCommand);
            _commandHandler.RaiseCanExecuteChanged(CancelCommand);
        }

        public string MainInstructions { get; private set; }

        public string CurrentInstructions { get; private set; }
        public bool HasCurrentInstructions => !string.IsNullOrEmpty(CurrentInstructions);

        public string CurrentWaitInstructions { get; private set; }
        public bool HasCurrentWaitInstructions => !string.IsNullOrEmpty(CurrentWaitInstructions);

        public bool IsProfileCommandVisible { get; private set; }
        public ICommand ProfileCommand
        {
            // Created on first access and then reused; whether it is enabled follows CanProfile.
            get { return _profileCommand ?? (_profileCommand = _commandHandler.CreateCommand(Profile, CanProfile)); }
        }

        private bool CanProfile(object arg = null)
        {
            return CurrentProfileStep == ProfileSteps.WaitForUserToStartProfile;
        }

        /// <summary>
        /// Moves to SendColorsToService before starting the worker, so CanProfile turns false at
        /// once and the worker's events are accepted. The worker is given the calibration session
        /// opened earlier and the selected device.
        /// </summary>
        private void Profile(object arg = null)
        {
            CurrentProfileStep = ProfileSteps.SendColorsToService;
            _deviceSelectionModel.StoreSelectedDeviceName();
            _mobileDisplayMeasurementWorker.Configure(_mobileCalibrationSession, _selectedDevice);
            _mobileDisplayMeasurementWorker.BeginRun();
        }

        /// <summary>
        /// Checks run in order: a cancelled run gives back access and goes back; a completion
        /// outside SendColorsToService is logged and dropped; otherwise the colors go on to profile
        /// generation.
        /// </summary>
        private void OnMeasurementComplete(System.Collections.Generic.IList<IColor> measuredColors)
        {
            // When measurement was cancelled, there was no measurement taken, bail out.
            if (_mobileDisplayMeasurementWorker.WasCancelled)
            {
                // Device center supports multi-access to the device, when we were expecting to profile
                // a display we may not have been the only one using it to calibrate a display. Expand
                // the device center to all users before closing our sessions and then going back, so we
                // don't leave the device center hamstrung.
                _eventAggregator.Publish(new DeviceExclusiveAccessRequestedEventPayload(false));
                CloseSessionsAndGoBack();
                _logger.Debug("Ignoring measurement completed response because worker was cancelled.");
                return;
            }

            // Ignore measurements completed that we're not expecting
            if (CurrentProfileStep != ProfileSteps.SendColorsToService)
            {
                _logger.Error("Unexpected measurement completed response received when we're not sending colors to the device.");
                return;
            }

            GenerateAndUploadProfile(measuredColors);
        }

        /// <summary>
        /// Sets UploadingProfile, then in queued work generates the profile and uploads it over the
        /// service session. On success the display's service info gets the profile name and a
        /// creation time, and the page goes back. A null profile, a missing session or a failed
        /// upload closes the sessions and ends in ProfileFailed.
        /// </summary>
        private void GenerateAndUploadProfile(System.Collections.Generic.IList<IColor> measuredColors)
        {
            /******* Upload display profile from a background thread ********/
            CurrentProfileStep = ProfileSteps.UploadingProfile;
            _delegateHelper.BeginInvoke(() => {
                string profileName;
                byte[] profileData;
                _mobileProfileGenerator.GenerateProfile(_selectedDevice.DisplayName, measuredColors, out profileData, out profileName);
                if (profileData != null)
                {
                    // Generated a profile, so try uploading it to the mobile device
                    var serviceSession = _mobileServiceSession;
                    // The field is copied to a local first, so the null check and the upload use
                    // the same reference even if CloseSessions clears the field in the meantime.
                    if (serviceSession != null && serviceSession.UploadProfile(profileData))
                    {
                        _logger.Info("Successfully uploaded mobile display profile.");
                        _selectedDisplay.MobileServiceInfo.DisplayProfileName = profileName;
                        // Convert to appropriate date
                        double profileSeconds = _dateConverter2001.ConvertToSeconds(_dateTimeUtility.Now);
                        // The current time is converted by _dateConverter2001 to seconds and
                        // stored as invariant-culture text, so the decimal separator does not
                        // depend on the user's locale.
                        _selectedDisplay.MobileServiceInfo.DisplayProfileCreatedDate = profileSeconds.ToString(CultureInfo.InvariantCulture);
                        CloseSessionsAndGoBack();
                        return;
                    }

                    _logger.Error("Error uploading mobile display profile."); 
                }

                CloseSessions();
                CurrentProfileStep = ProfileSteps.ProfileFailed;
            });
        }

        /// <summary>
        /// Only a failure during SendColorsToService marks the profile failed; after a cancel the
        /// step is already ProfileFailed, so the event is logged as unexpected.
        /// </summary>
        private void OnMeasurementFailed()
        {
            // Ignore measurements failed that we're not expecting
            if (CurrentProfileStep != ProfileSteps.SendColorsToService)
            {
                _logger.Error("Unexpected measurement failed response received when we're not sending colors to the device.");
                return;
            }

            CurrentProfileStep = ProfileSteps.ProfileFailed;
        }

        public bool IsCancelCommandVisible { get; private set; }

        public ICommand CancelCommand
        {
            get { return _cancelCommand ?? (_cancelCommand = _commandHandler.CreateCommand(Cancel, CanCancel)); }
        }

        /// <summary>
        /// Enabled only while measuring, even though the button is also shown during upload.
        /// </summary>
        private bool CanCancel(object arg = null)
        {
            return CurrentProfileStep == ProfileSteps.SendColorsToService;
        }

        /// <summary>
        /// Requests the cancel. If the worker then reports completion with WasCancelled,
        /// OnMeasurementComplete gives back access and goes back.
        /// </summary>
        private void Cancel(object arg = null)
        {
            BeginCancelMeasurement();
        }
        #endregion
    }
}

using System;
using System.Linq;
using System.Windows.Input;
using MobileCommunications;
using PrilaRo.Core.Mobile;
using PrilaRo.Core.Utility;
using WelroLio.Core;
using WelroLio.Core.Config;
using WelroLio.Core.ColorUtility;
using WelroLio.Core.Models;
using WelroLio.Core.Utility;
using WelroLio.Core.Web;
using WelroLio.UI.Core;
using WelroLio.UI.Wizard;

namespace PrilaRo.Views
{
	/// <summary>
	/// The view model for providing the main UI for the various device information steps for what display you want to profile and what device you want to use to profile that display.
	/// </summary>
	public class DisplayInfoViewModel : WizardPageViewModelBase<IDisplayInfoView>, IDisplayInfoViewModel
	{
		private readonly IDisplayProfileAgeChecker _displayProfileAgeChecker;
		private readonly IDateConverter2001 _dateConverter2001;
		private readonly IDeviceSelectionModel _deviceSelectionModel;
		private readonly ICommandHandler _commandHandler;
		private readonly IInjectionContainer _injectionContainer;
		private readonly ILogger _logger;
		private readonly IBonjourServiceListener _bonjourServiceListener;
		private readonly IProfileAppSelectionModel _profileAppSelectionModel;
		private readonly IProcessUtility _processUtility;
		private readonly IUrlLauncher _urlLauncher;

		public DisplayInfoViewModel(IDisplayInfoView view, IDelegateHelper delegateHelper, IDisplayProfileAgeChecker displayProfileAgeChecker,
			IDateConverter2001 dateConverter2001, IDeviceSelectionModel deviceSelectionModel, ICommandHandler commandHandler,
			IInjectionContainer injectionContainer, ILogger logger, IBonjourServiceListener bonjourServiceListener,
			IProfileAppSelectionModel profileAppSelectionModel, IProcessUtility processUtility, IUrlLauncher urlLauncher)
			: base(view, delegateHelper)
		{
			_displayProfileAgeChecker = displayProfileAgeChecker;
			_dateConverter2001 = dateConverter2001;
			_deviceSelectionModel = deviceSelectionModel;
			_commandHandler = commandHandler;
			_injectionContainer = injectionContainer;
			_logger = logger;
			_bonjourServiceListener = bonjourServiceListener;
			_profileAppSelectionModel = profileAppSelectionModel;
			_processUtility = processUtility;
			_urlLauncher = urlLauncher;

			// The title is set before listeners are hooked up, so nothing can fire against a
			// half-built page.
			ConfigureWizardPage();
			RegisterListeners();
		}

		#region Listeners
		/// <summary>
		/// Detaches both handlers added in RegisterListeners; the device model and service listener
		/// can outlive this page, and a leftover handler would keep it alive and reacting.
		/// </summary>
		protected override void OnDispose()
		{
			_deviceSelectionModel.DevicesUpdated -= OnDevicesUpdated;
			_bonjourServiceListener.ServiceLeft -= OnServiceLeft;
		}
		
		private void RegisterListeners()
		{
			_deviceSelectionModel.DevicesUpdated += OnDevicesUpdated;
			_bonjourServiceListener.ServiceLeft += OnServiceLeft;
		}

		//If the associated service is no longer available while we're on this page, clicking "Back" will load the previous page
		private void OnServiceLeft(MobileCommunications.IBrowseData browseData)
		{
			// SelectedDisplay is read only while the page is active, and MobileServiceInfo only
			// for mobile displays, since desktop items are not shown to carry one.
			if (IsPageActive && SelectedDisplay.DisplayInfoItemType == DisplayInfoItemTypes.Mobile)
			{
				if (SelectedDisplay.MobileServiceInfo.BrowseData.Equals(browseData))
				{
					// Leaving the page when its mobile service drops stops the user from profiling
					// a device that is gone.
					FirePreviousPageRequested(null);
				}
			}
		} 
		#endregion

		private void ConfigureWizardPage()
		{
			Title = Properties.Resources.DisplayInfoViewModel_Name;
		}

		private void OnDevicesUpdated()
		{
			if (!HasSelectedDisplay)
			{
				return;
			}

			// Rebuilding the controls comes first so the notifications below report the new device
			// and enabled state.
			ResetProfileControls();

			NotifyPropertyChanged("AreProfileControlsEnabled");
			NotifyPropertyChanged("ProfileDevice");
			NotifyPropertyChanged("SelectedProfileDevice");
			// The command caches its CanExecute answer, so it must be told again whenever
			// AreProfileControlsEnabled may have changed.
			_commandHandler.RaiseCanExecuteChanged(GoToProfileStepCommand);
		}

		protected override void OnPageActivated(IWizardPage senderPage, object userData)
		{
			// Cleared on every activation so choosing the same device again still goes through the
			// setter and moves to the device page.
			_selectedProfileDevice = null;

			if (senderPage is IDeviceSelectionViewModel)
			{
				OnDevicesUpdated();
				//Right now, the only data we get back from the device selection UI is a flag which tells us that we'll need to refresh the page, since we were just configuring the selected device
				//If we start receiving more data - for instance, if we need to set the user data used when checking for old profiles - this will clearly need to be rolled by a more sensible system.
				return;
			}

			if (senderPage is IProfileAppSelectionViewModel)
			{
				//Resetting SelectedProfileApp here serves two purposes - first it forces the getter to return the default of the list box, rather than null
				//Second, it also forces the Getter to return a new value if the option element for the list box has changed.  Within this View, this only happens when the user changes apps in
				//the apps selection UI

				SelectedProfileApp = null;

				ShowAppSelection();
				_commandHandler.RaiseCanExecuteChanged(GoToProfileStepCommand);

				//There are cases where ShowAppSelection() will not notify when AreDeviceSelectionControlsVisible changes, so we do it here
				NotifyAllPublicPropertiesChanged();
				return;
			}

			// Coming back from profiling keeps the same display but its profile may be new, so
			// only the profile info is refreshed; any other sender passes the display to show as
			// userData.
			if(senderPage is IDisplayProfileViewModel)
			{
				ResetProfileInfo();
			}
			else
			{
				// userData must be a DisplayInfoItem here; any other type throws
				// InvalidCastException, and null leads to a NullReferenceException in
				// ResetProfileInfo.
				SelectedDisplay = (DisplayInfoItem) userData;
				ResetProfileInfo();
				ResetProfileControls();
			}

			NotifyAllPublicPropertiesChanged();
		}

		/// <summary>
		/// Builds the profile details for the selected display; a display type other than Desktop
		/// or Mobile throws.
		/// </summary>
		private void ResetProfileInfo()
		{
			ProfileAgeInfo profileAgeInfo;
			bool shouldSetLastProfileMessage = true;
			switch (SelectedDisplay.DisplayInfoItemType)
			{
				case DisplayInfoItemTypes.Desktop:
					profileAgeInfo = _displayProfileAgeChecker.GetProfileAgeInfo(SelectedDisplay.DisplayIndex, false);
					break;
				case DisplayInfoItemTypes.Mobile:
					IBonjourServiceInfo bonjourServiceInfo = SelectedDisplay.MobileServiceInfo;
					string profileName = bonjourServiceInfo.DisplayProfileName;
					string lastProfileTimestamp = bonjourServiceInfo.DisplayProfileCreatedDate;
					_logger.DebugFormat("Resetting mobile profile info to profile [{0}] created on timestamp {1}", profileName, lastProfileTimestamp);
					// The mobile timestamp arrives as a string of seconds and is turned into a
					// DateTime by the converter before the age is worked out.
					DateTime profileDate = _dateConverter2001.ConvertFromSeconds(lastProfileTimestamp);
					profileAgeInfo = _displayProfileAgeChecker.CreateProfileAgeInfo(profileName, profileDate);
					// Mobile displays never get the outdated-profile message, so
					// LastProfileMessage stays null for them.
					shouldSetLastProfileMessage = false;
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}

			SetDataFromProfileAgeInfo(profileAgeInfo, shouldSetLastProfileMessage);
		}

		private void SetDataFromProfileAgeInfo(ProfileAgeInfo profileAgeInfo, bool setLastProfileMessage)
		{
			ProfileDetails = new ListInfoGroup<KeyValueListInfoItem>
										{
											Name = Properties.Resources.DisplayInfoViewModel_ProfileHeader,
										};
			ProfileDetails.Items.Add(new KeyValueListInfoItem(Properties.Resources.DisplayInfoViewModel_ProfileNameLabel, profileAgeInfo.ProfileName));
			ProfileDetails.Items.Add(new KeyValueListInfoItem(Properties.Resources.DisplayInfoViewModel_ProfileAgeLabel, string.Format(Properties.Resources.DisplayInfoViewModel_ProfileAgeFormat, profileAgeInfo.AgeInDays)));

			// The message is set only when both the flag and the outdated check hold; otherwise
			// null makes HasLastProfileMessage false.
			LastProfileMessage = setLastProfileMessage && profileAgeInfo.IsProfileOutOfDate ?
									string.Format(Properties.Resources.DisplayProfileWarningViewModel_DetailedMessage, SelectedDisplay.Name, profileAgeInfo.AgeInDays) :
									null;
		}

		/// <summary>
		/// Mobile displays show device choice and desktop displays show app choice; exactly one of
		/// the two groups is ever visible.
		/// </summary>
		private void ResetProfileControls()
		{
			if (SelectedDisplay.DisplayInfoItemType == DisplayInfoItemTypes.Mobile)
			{
				AreDeviceSelectionControlsVisible = true;
				AreProfileAppSelectionControlsVisible = false;
				ShowSelectedDevice();
			}
			else
			{
				AreDeviceSelectionControlsVisible = false;
				AreProfileAppSelectionControlsVisible = true;
				ShowAppSelection();
			}
			GoToProfileStepLabel = string.Format(Properties.Resources.DisplayInfoViewModel_ProfileCommandLabelFormat, SelectedDisplay.Name);
		}
		
		private void ShowSelectedDevice()
		{
			// Profiling a mobile display is allowed only once a measuring device is chosen; this
			// also drives CanGoToProfileStep.
			AreProfileControlsEnabled = _deviceSelectionModel.HasSelectedDevice;

			var profileDevice = new ListInfoGroup<KeyValueListInfoItem>
										{
											Name = Properties.Resources.DisplayInfoViewModel_CalibrationHeader,
										};

			string deviceDisplayName = _deviceSelectionModel.SelectedDeviceDisplayName;
			profileDevice.Items.Add(new KeyValueListInfoItem(Properties.Resources.DisplayInfoViewModel_DeviceLabel, deviceDisplayName) {IsEnabled = true});
			ProfileDevice = profileDevice;
		}

		private void ShowAppSelection()
		{
			// For a desktop display the profile command is enabled only when a calibration app is
			// chosen.
			AreProfileControlsEnabled = _profileAppSelectionModel.HasSelectedProfileApp;

			var profileApp = new ListInfoGroup<KeyValueListInfoItem>
									{
										Name = Properties.Resources.DisplayInfoViewModel_ProfilingHeader,
									};

            string appDisplayName = _profileAppSelectionModel.SelectedProfileAppName;
			profileApp.Items.Add(new KeyValueListInfoItem(Properties.Resources.DisplayInfoViewModel_CalibrationAppsHeader, appDisplayName) { IsEnabled = true });
			ProfileApp = profileApp;
		}

		public DisplayInfoItem SelectedDisplay { get; private set; }

		public bool HasSelectedDisplay { get { return SelectedDisplay != null; } }

		public ListInfoGroup<KeyValueListInfoItem> ProfileDetails { get; private set; }

		public string LastProfileMessage { get; private set; }

		public bool HasLastProfileMessage { get { return !string.IsNullOrEmpty(LastProfileMessage); } }

		public bool AreDeviceSelectionControlsVisible { get; private set;  }

		public bool AreProfileAppSelectionControlsVisible { get; private set; }

		public bool AreProfileControlsEnabled { get; private set; }

		/// <summary>
		/// Reads SelectedDisplay without a null check, so it needs a display to have been set
		/// during activation.
		/// </summary>
		public bool ShouldShowNoAppWarning { get { return SelectedDisplay.DisplayInfoItemType == DisplayInfoItemTypes.Desktop && !_profileAppSelectionModel.HasSelectedProfileApp; } }

		public ListInfoGroup<KeyValueListInfoItem> ProfileDevice { get; private set; }

		public ListInfoGroup<KeyValueListInfoItem> ProfileApp { get; private set; }

		public KeyValueListInfoItem _selectedProfileDevice;
		/// <summary>
		/// Choosing a device moves straight on to the device selection page, which passes the
		/// display on; null only clears the selection.
		/// </summary>
		public KeyValueListInfoItem SelectedProfileDevice
		{
			get { return _selectedProfileDevice; }

			//The choice of device is immediately used to launch the profiling UI, we don't expect any user input on this screen - for now
			set
			{
				_selectedProfileDevice = value;
				if(_selectedProfileDevice != null)
				{
					FireNextPageRequested(DeviceSelectionViewModel, SelectedDisplay);
				}
			}
		}

		private KeyValueListInfoItem _selectedProfileApp;
		public KeyValueListInfoItem SelectedProfileApp
		{
			// While the field is null the getter builds a fresh item from the model's current app
			// name, so setting null after app selection picks up a changed app.
			get { return _selectedProfileApp ?? (_selectedProfileApp = new KeyValueListInfoItem(Properties.Resources.DisplayInfoViewModel_CalibrationAppsHeader, _profileAppSelectionModel.SelectedProfileAppName)); }

			//The choice of app is immediately used to launch the app selection UI, we don't expect any user input on this screen - for now
			set
			{
				_selectedProfileApp = value;
				if (_selectedProfileApp != null)
				{
					// Passes the chosen item's Value, the app name, to the app selection page.
					FireNextPageRequested(ProfileAppSelectionViewModel, _selectedProfileApp.Value);
				}
			}
		}

		private IDeviceSelectionViewModel _deviceSelectionViewModel;
		/// <summary>
		/// The next-page view models are taken from the container the first time they are needed
		/// and then reused.
		/// </summary>
		private IDeviceSelectionViewModel DeviceSelectionViewModel { get { return _deviceSelectionViewModel ?? (_deviceSelectionViewModel = _injectionContainer.GetInstance<IDeviceSelectionViewModel>()); } }

		private IProfileAppSelectionViewModel _profileAppSelectionViewModel;
		private IProfileAppSelectionViewModel ProfileAppSelectionViewModel { get { return _profileAppSelectionViewModel ?? (_profileAppSelectionViewModel = _injectionContainer.GetInstance<IProfileAppSelectionViewModel>()); } }

		public string GoToProfileStepLabel { get; private set; }

		private ICommand _goToProfileStepCommand;
		public ICommand GoToProfileStepCommand
		{
			get { return _goToProfileStepCommand ?? (_goToProfileStepCommand = _commandHandler.CreateCommand(GoToProfileStep, CanGoToProfileStep)); }
		}

		private bool CanGoToProfileStep(object arg)
		{
			return AreProfileControlsEnabled;
		}

		private IDisplayProfileViewModel _displayProfileViewModel;
		private IDisplayProfileViewModel DisplayProfileViewModel { get { return _displayProfileViewModel ?? (_displayProfileViewModel = _injectionContainer.GetInstance<IDisplayProfileViewModel>()); } }

		/// <summary>
		/// Mobile displays move to the in-wizard profiling page; desktop displays launch the chosen
		/// external app instead and stay on this page.
		/// </summary>
		private void GoToProfileStep(object arg)
		{
			if (SelectedDisplay.DisplayInfoItemType == DisplayInfoItemTypes.Mobile)
			{
				FireNextPageRequested(DisplayProfileViewModel, SelectedDisplay);
				return;
			}

			// SelectedProfileApp is only read here once the command is enabled, which requires a
			// chosen app.
			_processUtility.LaunchProcess(_profileAppSelectionModel.SelectedProfileApp.PathToExecutable);
		}

		private const string AlralioProductsWebsite = "http://www.calibration-products.example/product_overview.aspx?ID=812";

		private ICommand _launchAlralioWebsiteCommand;
		public ICommand LaunchAlralioWebsiteCommand { get { return _launchAlralioWebsiteCommand ?? (_launchAlralioWebsiteCommand = _commandHandler.CreateCommand(arg => _urlLauncher.LaunchUrl(AlralioProductsWebsite))); } }

		public string NoAlralioApps { get { return Properties.Resources.DisplayInfoViewModel_NoAlralioApps; } }
	}
}

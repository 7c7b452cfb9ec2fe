/*
 * Shows a dismissible warning that a display's colour profile is old, and offers to launch the
 * selected profiling app or open a product web page. OnIsProfileOutOfDateChanged is the single
 * refresh path. It runs once in the constructor and again whenever the age watcher, saved options
 * or app selection report a change. It checks the options flag, then reads the watcher's age, the
 * display name and the app name, and sets IsUIVisible. Commands are created on first use through
 * the command handler and cached in their backing fields.
 */
using System.Windows;
using System.Windows.Input;
using Microsoft.Win32;
using PrilaRo.Core.Config;
using PrilaRo.Core.Utility;
using WelroLio.Core.ColorUtility;
using WelroLio.Core.Config;
using WelroLio.Core.Models;
using WelroLio.Core.Utility;
using WelroLio.Core.Web;
using WelroLio.UI.Core;
using WelroLio.UI.Models;
using WelroLio.UI.Wizard;

namespace PrilaRo.Views
{
	/// <summary>
	/// View model for displaying a warning about how the profile on a given display is very old, and may be out of date
	/// </summary>
	public class DisplayProfileWarningViewModel : UIStateControllingViewModel<IDisplayProfileWarningView>, IDisplayProfileWarningViewModel
	{
		private readonly IDisplayProfileAgeWatcher _displayProfileAgeWatcher;
		private readonly IDisplayListModel _displayListModel;
		private readonly IPcmOptionsModel _optionsModel;
		private readonly ICommandHandler _commandHandler;
		private readonly IProcessUtility _processUtility;
		private readonly IUrlLauncher _urlLauncher;
		private readonly IProfileAppSelectionModel _profileAppSelectionModel;

		public DisplayProfileWarningViewModel(IDisplayProfileWarningView view, IDisplayProfileAgeWatcher displayProfileAgeWatcher,
		                                      IDisplayListModel displayListModel, IPcmOptionsModel pcmOptionsModel,
			ICommandHandler commandHandler, IProcessUtility processUtility, IUrlLauncher urlLauncher, IProfileAppSelectionModel profileAppSelectionModel)
			: base(view)
		{
			_displayProfileAgeWatcher = displayProfileAgeWatcher;
			_displayListModel = displayListModel;
			_optionsModel = pcmOptionsModel;
			_commandHandler = commandHandler;
			_processUtility = processUtility;
			_urlLauncher = urlLauncher;
			_profileAppSelectionModel = profileAppSelectionModel;
			// This runs after the fields are assigned because it reads the options, watcher,
			// display list and app selection models; it sets the initial visibility before any
			// event arrives.
			OnIsProfileOutOfDateChanged();
			RegisterListeners();
		}

		#region Listeners

		private void RegisterListeners()
		{
			_displayProfileAgeWatcher.IsProfileOutOfDateChanged += OnIsProfileOutOfDateChanged;
			_optionsModel.OptionsSaved += OnOptionsSaved;
			// The app selection change reuses the same handler, so the app name and HasProfileApps
			// stay current even when the profile age has not changed.
			_profileAppSelectionModel.SelectedProfileAppChanged += OnIsProfileOutOfDateChanged;
		}

		/// <summary>
		/// The save cause is ignored; every save re-evaluates the warning and so picks up a changed
		/// CanShowDisplayProfileWarning flag.
		/// </summary>
		private void OnOptionsSaved(PcmOptionSaveCause saveCause)
		{
			OnIsProfileOutOfDateChanged();
		} 
		#endregion

		public string ProfileAppName { get; private set; }

		public string DisplayName { get; private set; }

		public string ProfileAge { get; private set; }

		public bool HasProfileApps { get { return _profileAppSelectionModel.HasSelectedProfileApp; } }

		private void OnIsProfileOutOfDateChanged()
		{
			// With warnings switched off, the UI is hidden and nothing is refreshed or notified,
			// so the text properties keep their last values.
			if (!_optionsModel.CanShowDisplayProfileWarning)
			{
				IsUIVisible = false;
				return;
			}

			bool shouldShowWarning = _displayProfileAgeWatcher.IsProfileOutOfDate;
			// Texts are recomputed only for an out-of-date profile. Otherwise the old values stay
			// and are hidden once IsUIVisible becomes false. For example, an AgeInDays of 45 gives
			// a ProfileAge of "45".
			if(shouldShowWarning)
			{
				ProfileAge = _displayProfileAgeWatcher.AgeInDays.ToString();
				DisplayName = _displayListModel.GetDisplayName(_displayProfileAgeWatcher.ProfileIndexChecked, Properties.Resources.DisplaySelectionViewModel_SecondaryDisplayDescription);
				ProfileAppName = _profileAppSelectionModel.SelectedProfileAppName;
			}

			// The two message properties are built from the other three, so they are notified too;
			// visibility is set last, after the texts are current.
			NotifyPropertyChanged("ProfileAge");
			NotifyPropertyChanged("ProfileAppName");
			NotifyPropertyChanged("DisplayName");
			NotifyPropertyChanged("HasProfileApps"); 
			NotifyPropertyChanged("OldProfileMessageNoApps");
			NotifyPropertyChanged("OldProfileMessage");
			IsUIVisible = shouldShowWarning;
		}

		private ICommand _hideWarningCommand;
		public ICommand HideWarningCommand { get { return _hideWarningCommand ?? (_hideWarningCommand = _commandHandler.CreateCommand(HideWarning)); } }

		private ICommand _launchProfileAppCommand;
		public ICommand LaunchProfileAppCommand {get { return _launchProfileAppCommand ?? (_launchProfileAppCommand = _commandHandler.CreateCommand(LaunchProfileApp)); }}

		private ICommand _launchProfileAppLearnMoreCommand;
		public ICommand LaunchProfileAppLearnMoreCommand	{get { return _launchProfileAppLearnMoreCommand ?? (_launchProfileAppLearnMoreCommand = _commandHandler.CreateCommand(LaunchProfileAppLearnMore)); }}
		
		private const string AlralioProductsWebsite = "http://www.calibration-products.example/product_overview.aspx?ID=812";

		/// <summary>
		/// Both messages are formatted on each read from the current DisplayName and ProfileAge,
		/// and OldProfileMessage adds ProfileAppName as a third argument.
		/// </summary>
		public string OldProfileMessageNoApps { get { return string.Format(Properties.Resources.DisplayProfileWarningViewModel_OldProfileNoAppsMessage, DisplayName, ProfileAge); } }
		public string OldProfileMessage { get { return string.Format(Properties.Resources.DisplayProfileWarningViewModel_OldProfileMessage, DisplayName, ProfileAge, ProfileAppName); } }

		private void LaunchProfileAppLearnMore(object obj)
		{
			_urlLauncher.LaunchUrl(AlralioProductsWebsite);
		}

		private void LaunchProfileApp(object obj)
		{
			// Reads the selected app when the command runs rather than using the cached
			// ProfileAppName.
			_processUtility.LaunchProcess(_profileAppSelectionModel.SelectedProfileApp.PathToExecutable);
		}
	
		/// <summary>
		/// This only clears the options flag; the warning hides when OnIsProfileOutOfDateChanged
		/// next runs and finds the flag off.
		/// </summary>
		private void HideWarning(object arg)
		{
			_optionsModel.CanShowDisplayProfileWarning = false;
		}
	}
}

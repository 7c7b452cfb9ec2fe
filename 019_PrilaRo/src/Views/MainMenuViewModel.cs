/*
 * Backs the application's main menu by exposing lazily created commands and bindable properties,
 * most of which forward to injected services, options or view models. The constructor stores every
 * dependency, then subscribes to change events and aggregator payloads and registers two global
 * command handlers. Those subscriptions turn outside changes into property notifications or
 * can-execute refreshes, so menu headers, check states and enabled states stay in step. Social
 * sign-in state drives three commands whose availability depends on sign-in status, a pending
 * sign-in and an outstanding download check. A download check runs as a begin call with a
 * completion callback, which shows the results and then re-enables the command.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using PrilaRo.Core.Social;
using PrilaRo.Core.UI;
using PrilaRo.Properties;
using PrilaRo.Views.ZenviraLive;
using WelroLio.Core;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.Core.Models;
using WelroLio.Core.Utility;
using WelroLio.Core.Web;
using WelroLio.UI.Core;
using WelroLio.UI.Models;
using WelroLio.UI.Views;

namespace PrilaRo.Views
{
    /// <summary>
    /// The view and model context list go straight to the base constructor, and every other
    /// dependency is held in the fields below.
    /// </summary>
    public class MainMenuViewModel : PaletteSelectionTrackingViewModelBase<IMainMenuView>, IMainMenuViewModel
    {
        #region Injected / Initial
        private readonly IAppQuitRequestTracker _appQuitRequestTracker;
        private readonly IDialogShower _dialogShower;
        private readonly IAppDialogShower _appDialogShower;
        private readonly IAppLevelModel _appLevelModel;
        private readonly IUrlLauncher _urlLauncher;
        private readonly IUpdateUtility _updateUtility;
        private readonly ISocialUtility _socialUtility;
        private readonly ISocialPaletteListHelper _socialPaletteListHelper;
        private readonly IActivityViewModel _activityViewModel;
        private readonly IOptionsViewModel _optionsViewModel;
        private readonly ICommandHandler _commandHandler;
        private readonly ISocialDownloadsAvailableViewModel _socialDownloadsAvailableViewModel;
        private readonly IHelpDocLauncher _helpDocLauncher;
        private readonly IAvailableUpdateCommandProvider _availableUpdateCommandProvider;
        /// <summary>
        /// Command fields start null and are filled on the first read of their property, so each
        /// property hands out a single instance for the life of this object.
        /// </summary>
        private ICommand _quitAppCommand;
        /// <summary>
        /// Stays null until a SearchPanelControlLoadedEventPayload arrives, which is why Find
        /// checks it before use.
        /// </summary>
        private ISearchPanelView _searchControl;
        private ICommand _preferencesCommand;
        private ICommand _showActivityWindowCommand;
        private ICommand _signInOutCommand;
        private ICommand _createAccountCommand;
        private ICommand _checkForDownloadsCommand;
        /// <summary>
        /// True from the start of a download check until its callback runs. CanCheckForDownloads
        /// reads it, so the menu item stays disabled while a check is outstanding.
        /// </summary>
        private bool _isCheckingForDownloads;
        private ICommand _helpCommand;
        private ICommand _launchZenviraWebsiteCommand;
        private ICommand _launchZenviraLiveWebsiteCommand;
        private ICommand _launchMyZenviraWebsiteCommand;
        private ICommand _launchMyZenviraITunesWebsiteCommand;
        private ICommand _launchMyZenviraPlayWebsiteCommand;
        private ICommand _checkForUpdatesCommand;
        private ICommand _showAboutAppCommand;
        #endregion

        #region Cstor / Init
        /// <summary>
        /// Fields must be assigned before RegisterListeners and RegisterCommandHandlers run,
        /// because the handlers and the ShowActivityViewCommand getter use _commandHandler and the
        /// other stored services.
        /// </summary>
        public MainMenuViewModel(IMainMenuView view,
            IModelContextListModel modelContextListModel,
            IAppQuitRequestTracker appQuitRequestTracker,
            IDialogShower dialogShower,
            IAppDialogShower appDialogShower,
            IAppLevelModel appLevelModel,
            IUrlLauncher urlLauncher,
            IUpdateUtility updateUtility,
            ISocialUtility socialUtility,
            ISocialPaletteListHelper socialPaletteListHelper,
            IActivityViewModel activityViewModel,
            IOptionsViewModel optionsViewModel,
            IEventAggregatorWrapper eventAggregator,
            ICommandHandler commandHandler,
            ISocialDownloadsAvailableViewModel socialDownloadsAvailableViewModel,
            IHelpDocLauncher helpDocLauncher,
            IAvailableUpdateCommandProvider availableUpdateCommandProvider)
            : base(view, modelContextListModel)
        {
            _appQuitRequestTracker = appQuitRequestTracker;
            _dialogShower = dialogShower;
            _appDialogShower = appDialogShower;
            _appLevelModel = appLevelModel;
            _urlLauncher = urlLauncher;
            _updateUtility = updateUtility;
            _socialUtility = socialUtility;
            _socialPaletteListHelper = socialPaletteListHelper;
            _activityViewModel = activityViewModel;
            _optionsViewModel = optionsViewModel;
            _commandHandler = commandHandler;
            _socialDownloadsAvailableViewModel = socialDownloadsAvailableViewModel;
            _helpDocLauncher = helpDocLauncher;
            _availableUpdateCommandProvider = availableUpdateCommandProvider;
            RegisterListeners(eventAggregator);
            RegisterCommandHandlers();
        }

        private void RegisterListeners(IEventAggregatorWrapper eventAggregator)
        {
            // Fires for every property change on the options view model, not only for the four
            // properties mirrored below.
            _optionsViewModel.PropertyChanged += OnOptionsViewPropertyChanged;
            _socialUtility.SignInStatusChanged += OnSocialSignInStatusChanged;
            _activityViewModel.IsViewVisibleChanged += OnIsActivityViewVisibleChanged;
            // Requests from elsewhere in the app arrive through the aggregator, and
            // OnCheckForDownloadsRequested routes them according to sign-in state.
            eventAggregator.Subscribe<CheckForDownloadsRequestedEventPayload>(OnCheckForDownloadsRequested);
            // Keeps the most recent search panel, and a later payload replaces an earlier one.
            eventAggregator.Subscribe<SearchPanelControlLoadedEventPayload>(e => _searchControl = e.SearchPanelView);
            _socialDownloadsAvailableViewModel.IsViewVisibleChanged += OnIsSocialDownloadsViewVisibleChanged;
        }

        private void RegisterCommandHandlers()
        {
            // Binds the standard WPF Find command app-wide to focusing the search box. The
            // activity toggle reuses the same ICommand instance the menu binds to, which the
            // getter creates here.
            _commandHandler.RegisterGlobalCommandHandler(ApplicationCommands.Find, Find);
            _commandHandler.RegisterGlobalCommandHandler(PcmApplicationCommands.ShowOrHideActivityViewCommand, ShowActivityViewCommand);
        }

        private void OnCheckForDownloadsRequested(CheckForDownloadsRequestedEventPayload e)
        {
            // When signed in, this starts a download check; when signed out, it opens sign-in, so
            // a request is not silently dropped. Execute is called directly, with no CanExecute
            // check here.
            if (IsSignedInToSocial)
            {
                CheckForSocialDownloadsCommand.Execute(null);
            }
            else
            {
                SignInOutCommand.Execute(null);
            }
        }

        private void OnOptionsViewPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Property names are passed as strings and must match the public properties below
            // exactly, or bound menu items will not refresh.
            NotifyPropertyChanged("IsBridgeSplitColorVisible");
            NotifyPropertyChanged("CanShowDisplayProfileWarning");
            NotifyPropertyChanged("CanShowDisplayGamutWarnings");
            NotifyPropertyChanged("CanShowBridgeGamutWarnings");
        }
        #endregion

        #region App level
        public ICommand QuitAppCommand
        {
            get
            {
                // On first read this builds the command from QuitApp and stores it, and later
                // reads return the stored instance.
                return _quitAppCommand
                    ?? (_quitAppCommand = _commandHandler.CreateCommand(QuitApp));
            }
        }

        public bool CanShowPreferences
        {
            get { return _appLevelModel.ArePreferencesAllowed; }
        }

        private void QuitApp(object arg)
        {
            _appQuitRequestTracker.RequestQuit();
        }

        /// <summary>
        /// Global handler for ApplicationCommands.Find. Before any search panel has loaded, it does
        /// nothing.
        /// </summary>
        private void Find(object sender, ExecutedRoutedEventArgs args)
        {
            if (_searchControl != null)
            {
                _searchControl.SetFocusToSearch();
            }
        }
        #endregion

        #region Preferences
        public ICommand PreferencesCommand
        {
            get
            {
                return _preferencesCommand
                    ?? (_preferencesCommand = _commandHandler.CreateCommand(ShowPreferences));
            }
        }

        private void ShowPreferences(object arg)
        {
            // Opens the preferences dialog with a null argument. CanShowPreferences is a separate
            // bound property and is not checked here.
            _appDialogShower.CreateAndShowDialogFor<IPreferencesViewModel>(null);
        }
        #endregion

        #region Activity View
        /// <summary>
        /// Raised by the activity view model, including when ShowActivityWindow flips visibility,
        /// so the menu's check state follows.
        /// </summary>
        private void OnIsActivityViewVisibleChanged()
        {
            NotifyPropertyChanged("IsActivityViewVisible");
        }

        public bool IsActivityViewVisible
        {
            get { return _activityViewModel.IsViewVisible; }
        }

        public ICommand ShowActivityViewCommand
        {
            get
            {
                return _showActivityWindowCommand
                    ?? (_showActivityWindowCommand = _commandHandler.CreateCommand(ShowActivityWindow));
            }
        }

        /// <summary>
        /// Toggles rather than only shows: running it while the view is visible hides it. The same
        /// method also serves the global ShowOrHideActivityViewCommand.
        /// </summary>
        private void ShowActivityWindow(object arg)
        {
            _activityViewModel.IsViewVisible = !_activityViewModel.IsViewVisible;
        }
        #endregion

        #region Options
        /// <summary>
        /// The four option properties only forward to the options view model, and their change
        /// notifications come from OnOptionsViewPropertyChanged.
        /// </summary>
        public bool IsBridgeSplitColorVisible
        {
            get { return _optionsViewModel.IsBridgeSplitColorVisible; }
        }

        public bool CanShowDisplayProfileWarning
        {
            get { return _optionsViewModel.CanShowDisplayProfileWarning; }
        }

        public bool CanShowDisplayGamutWarnings
        {
            get { return _optionsViewModel.CanShowDisplayGamutWarnings; }
        }

        public bool CanShowBridgeGamutWarnings
        {
            get { return _optionsViewModel.CanShowBridgeGamutWarnings; }
        }
        #endregion

        #region ZenviraLive Updates
        /// <summary>
        /// Update commands are not cached here, so each read returns whatever the provider
        /// currently exposes.
        /// </summary>
        public ICommand CheckForZenviraLiveUpdatesCommand
        {
            get { return _availableUpdateCommandProvider.CheckForZenviraLiveUpdatesCommand; }
        }

        public ICommand ApplyUpdateFromLocalFileCommand
        {
            get { return _availableUpdateCommandProvider.ApplyUpdateFromLocalFileCommand; }
        }

        public bool IsApplyUpdateFromLocalFileVisible
        {
            get { return _availableUpdateCommandProvider.IsApplyUpdateFromLocalFileVisible; }
        }

        public ICommand ApplyCachedResponseFilesCommand
        {
            get { return _availableUpdateCommandProvider.ApplyCachedResponseFilesCommand; }
        }
        #endregion

        #region Social
        /// <summary>
        /// Reading each command property here creates the command if it has not been read yet, so
        /// the refresh works even before the menu binds.
        /// </summary>
        private void OnSocialSignInStatusChanged()
        {
            NotifyPropertyChanged("SignInOutMenuHeader");
            _commandHandler.RaiseCanExecuteChanged(SignInOutCommand);
            _commandHandler.RaiseCanExecuteChanged(CreateAccountCommand);
            _commandHandler.RaiseCanExecuteChanged(CheckForSocialDownloadsCommand);
        }

        private bool IsSignedInToSocial
        {
            get { return _socialUtility.IsSignedIn; }
        }

        public string SignInOutMenuHeader
        {
            get
            {
                // Maps the sign-in status to menu text. Failed gives the sign-in text, Pending
                // gives the signing-in text, and Succeeded inserts CurrentUser into the sign-out
                // text. Any other value throws ArgumentOutOfRangeException from the getter.
                switch (_socialUtility.SignInStatus)
                {
                    case OperationStatuses.Failed:
                        return Resources.MainMenuViewModel_SocialMenuSignInText;
                    case OperationStatuses.Pending:
                        return Resources.MainMenuViewModel_SocialMenuSigningInText;
                    case OperationStatuses.Succeeded:
                        return String.Format(Resources.MainMenuViewModel_SocialMenuSignOutText, _socialUtility.CurrentUser);
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        public ICommand SignInOutCommand
        {
            get
            {
                return _signInOutCommand
                    ?? (_signInOutCommand = _commandHandler.CreateCommand(SignInOrOut, CanSignInOrOut));
            }
        }

        private bool CanSignInOrOut(object arg)
        {
            // Disabled until the automatic sign-in attempt has been processed and while any
            // sign-in is pending, so the item cannot be used during a sign-in in progress.
            return _socialUtility.WasAutoSignInProcessed && (_socialUtility.SignInStatus != OperationStatuses.Pending);
        }

        private void SignInOrOut(object arg)
        {
            // Branches on IsSignedIn, whereas the header switches on SignInStatus.
            if (IsSignedInToSocial)
            {
                SignOut();
            }
            else
            {
                SignIn();
            }
        }

        private void SignIn()
        {
            _appDialogShower.CreateAndShowDialogFor<ISocialSignInViewModel>(null);
        }

        private void SignOut()
        {
            _socialUtility.SignOut();
            // After signing out, this closes every window owned by the WPF main window that
            // implements ISocialDownloadsAvailableView. It depends on
            // Application.Current.MainWindow, so it needs a running WPF application with a main
            // window.
            foreach (var window in Application.Current.MainWindow.OwnedWindows.OfType<ISocialDownloadsAvailableView>())
            {
                window.Close();
            }
        }

        public ICommand CreateAccountCommand
        {
            get
            {
                return _createAccountCommand
                    ?? (_createAccountCommand = _commandHandler.CreateCommand(CreateAccount, CanCreateAccount));
            }
        }

        private bool CanCreateAccount(object arg)
        {
            // Account creation is offered only while signed out, and OnSocialSignInStatusChanged
            // refreshes this whenever sign-in state changes.
            return !IsSignedInToSocial;
        }

        private void CreateAccount(object arg)
        {
            _socialUtility.LaunchCreateAccountPage();
        }

        public ICommand CheckForSocialDownloadsCommand
        {
            get
            {
                return _checkForDownloadsCommand
                    ?? (_checkForDownloadsCommand = _commandHandler.CreateCommand(CheckForDownloads, CanCheckForDownloads));
            }
        }

        private bool CanCheckForDownloads(object arg)
        {
            // All three conditions must hold: signed in, downloads view hidden, and no check
            // outstanding. For example, if the user is signed in but the downloads view is open,
            // this returns false until OnIsSocialDownloadsViewVisibleChanged fires on close.
            return IsSignedInToSocial && !_socialDownloadsAvailableViewModel.IsViewVisible && !_isCheckingForDownloads;
        }

        private void CheckForDownloads(object arg)
        {
            // The flag is set and the refresh raised before the begin call, so the item is
            // disabled for the whole check.
            _isCheckingForDownloads = true;
            _commandHandler.RaiseCanExecuteChanged(CheckForSocialDownloadsCommand);
            _socialUtility.BeginCheckForDownloads(CheckForDownloadsFinished);
        }

        private void CheckForDownloadsFinished(IList<ISocialFileReference> files)
        {
            var itemsToDownload = _socialPaletteListHelper.FilterExistingReceivedFiles(files);

            // Only items returned by the helper are offered to the user. A null or empty result
            // shows the no-items message instead of the downloads view.
            if (itemsToDownload != null && itemsToDownload.Count != 0)
            {
                _socialDownloadsAvailableViewModel.ShowViewForItems(itemsToDownload);
            }
            else
            {
                _dialogShower.ShowMessageDialog(Resources.SocialNoItemsToDownload_Title, Resources.SocialNoItemsToDownload_Message, MessageBoxImage.Asterisk);
            }

            // Reset only after the view or dialog has been shown. From here on, the downloads
            // view's visibility alone decides when the command becomes available again.
            _isCheckingForDownloads = false;
            _commandHandler.RaiseCanExecuteChanged(CheckForSocialDownloadsCommand);
        }

        private void OnIsSocialDownloadsViewVisibleChanged()
        {
            // Opening or closing the downloads view changes the result of CanCheckForDownloads, so
            // the command is refreshed.
            _commandHandler.RaiseCanExecuteChanged(CheckForSocialDownloadsCommand);
        }
        #endregion

        #region Online
        public ICommand HelpCommand
        {
            get
            {
                return _helpCommand
                    ?? (_helpCommand = _commandHandler.CreateCommand(Help));
            }
        }

        private void Help(object arg)
        {
            _helpDocLauncher.LaunchDocument(true);
        }

        public ICommand LaunchZenviraWebsiteCommand
        {
            get
            {
                return _launchZenviraWebsiteCommand
                    ?? (_launchZenviraWebsiteCommand = _commandHandler.CreateCommand(c =>
                                                                                     {
                                                                                         // Each website command reads its URL from the
                                                                                         // app-level model when it executes, not when it is
                                                                                         // created, so a changed URL is picked up without
                                                                                         // recreating the command.
                                                                                         _urlLauncher.LaunchUrl(_appLevelModel.CompanyUrl);
                                                                                     }));
            }
        }

        public ICommand LaunchZenviraLiveWebsiteCommand
        {
            get
            {
                return _launchZenviraLiveWebsiteCommand
                    ?? (_launchZenviraLiveWebsiteCommand = _commandHandler.CreateCommand(c =>
                                                                                     {
                                                                                         _urlLauncher.LaunchUrl(_appLevelModel.ZenviraLiveUrl);
                                                                                     }));
            }
        }

        public ICommand LaunchMyZenviraWebsiteCommand
        {
            get
            {
                return _launchMyZenviraWebsiteCommand
                    ?? (_launchMyZenviraWebsiteCommand = _commandHandler.CreateCommand(c =>
                                                                                     {
                                                                                         _urlLauncher.LaunchUrl(_appLevelModel.MyZenviraUrl);
                                                                                     }));
            }
        }

        public ICommand LaunchMyZenviraITunesWebsiteCommand
        {
            get
            {
                return _launchMyZenviraITunesWebsiteCommand
                    ?? (_launchMyZenviraITunesWebsiteCommand = _commandHandler.CreateCommand(c =>
                                                                                     {
                                                                                         _urlLauncher.LaunchUrl(_appLevelModel.MyZenviraITunesUrl);
                                                                                     }));
            }
        }

        public ICommand LaunchMyZenviraPlayWebsiteCommand
        {
            get
            {
                return _launchMyZenviraPlayWebsiteCommand
                    ?? (_launchMyZenviraPlayWebsiteCommand = _commandHandler.CreateCommand(c =>
                                                                                     {
                                                                                         _urlLauncher.LaunchUrl(_appLevelModel.MyZenviraPlayUrl);
                                                                                     }));
            }
        }


        public ICommand CheckForUpdatesCommand
        {
            get
            {
                return _checkForUpdatesCommand
                    ?? (_checkForUpdatesCommand = _commandHandler.CreateCommand(CheckForUpdates));
            }
        }

        private void CheckForUpdates(object arg)
        {
            _updateUtility.CheckForUpdates(true);
        }
        #endregion

        #region About

        public ICommand ShowAboutAppCommand
        {
            get
            {
                return _showAboutAppCommand
                    ?? (_showAboutAppCommand = _commandHandler.CreateCommand(ShowAboutApp));
            }
        }

        private void ShowAboutApp(object arg)
        {
            _appDialogShower.ShowAboutDialog();
        }
        #endregion
    }
}

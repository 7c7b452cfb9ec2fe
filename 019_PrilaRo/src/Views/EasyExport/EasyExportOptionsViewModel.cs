/*
 * Backs the options step of the easy-export wizard, where the user picks fan decks, a lighting
 * spec and whether to check for online updates. Most of its state lives in the shared easy-export
 * context model. The class reads and writes that model, listens to its selection events, and
 * raises property and CanExecute notifications when update state or selections change. When the
 * view loads, it restores the window layout, works out whether lighting selection applies and, if
 * enabled, starts an update check. Activate, Back and Next each save the layout, close this window
 * and open the next dialog.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using PrilaRo.Core.Config;
using PrilaRo.Core.ZenviraLive;
using PrilaRo.Properties;
using WelroLio.Core.Config;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Events;
using WelroLio.Core.ImportExport.AppExport;
using WelroLio.Core.ItemObjects;
using WelroLio.Core.Models;
using WelroLio.Core.Utility;
using WelroLio.Core.Web;
using WelroLio.UI.Core;
using WelroLio.UI.Models;

namespace PrilaRo.Views.EasyExport
{
    public class EasyExportOptionsViewModel : ViewReferencingModel<IEasyExportOptionsView>, IEasyExportOptionsViewModel
    {
        #region Private Fields

        private readonly IColorSpecListModel _colorSpecListModel;
        private readonly IInjectionContainer _injectionContainer;
        private readonly ICommandHandler _commandHandler;
        private readonly IPcmOptionsModel _pcmOptionsModel;
        private readonly IAppDialogShower _appDialogShower;
        private readonly IDongleActivationModel _dongleActivationModel;
        private readonly IActivationModel _activationModel;
        private readonly IZenviraLiveUpdateProcessor _updateProcessor;
        private readonly IEasyExportContextModel _easyExportContextModel;
        private readonly IUrlLauncher _urlLauncher;
        private readonly IWorkflowColorSpecResolver _colorSpecResolver;
        private readonly IEventAggregatorWrapper _eventAggregator;

        /// <summary>
        /// Set when the update check is switched off, so IsUpdateRunning ignores a processor that
        /// is still running and CanSelectFanDecks stays true.
        /// </summary>
        private bool _updateIsCancelled;
        private bool _isLightingSelectionEnabled;
        /// <summary>
        /// Filled on the first read of LightingSpecs and only assigned there, so the list is built
        /// once per view model.
        /// </summary>
        private IList<ILightingItem> _lightingSpecs;
        /// <summary>
        /// The commands are created lazily on first access and then reused, so
        /// RaiseCanExecuteChanged always targets the same instances the view is bound to.
        /// </summary>
        private ICommand _activateCommand;
        private ICommand _backCommand;
        private ICommand _nextCommand;
        private ICommand _launchWebsiteCommand;

        #endregion

        #region Constructors

        public EasyExportOptionsViewModel(IEasyExportOptionsView view, IPcmOptionsModel pcmOptionsModel,
            IAppDialogShower appDialogShower, IColorSpecListModel colorSpecListModel, IInjectionContainer injectionContainer,
            ICommandHandler commandHandler, IDongleActivationModel dongleActivationModel,
            IActivationModel activationModel, IZenviraLiveUpdateProcessor updateProcessor,
            IEasyExportContextModel easyExportContextModel, IUrlLauncher urlLauncher, IEventAggregatorWrapper eventAggregator,
            IWorkflowColorSpecResolver colorSpecResolver) : base(view)
        {
            _dongleActivationModel = dongleActivationModel;
            _activationModel = activationModel;
            _colorSpecListModel = colorSpecListModel;
            _injectionContainer = injectionContainer;
            _commandHandler = commandHandler;
            _pcmOptionsModel = pcmOptionsModel;
            _appDialogShower = appDialogShower;
            _updateProcessor = updateProcessor;
            _easyExportContextModel = easyExportContextModel;
            _urlLauncher = urlLauncher;
            _colorSpecResolver = colorSpecResolver;
            _eventAggregator = eventAggregator;

            RegisterListeners();
        }

        private void RegisterListeners()
        {
            // Regenerated palette groups change the listed fan decks, so the list, its count and
            // IsUpdateRunning (which counts an empty list as running) are refreshed.
            _eventAggregator.Subscribe<PaletteGroupsRegeneratedEventPayload>(c =>
            { 
                NotifyPropertyChanged("FanDecks");
                NotifyPropertyChanged("FanDeckCount");
                NotifyPropertyChanged("IsUpdateRunning");
            });
         
            View.Loaded += OnViewLoaded;
            View.Closing += OnViewClosing;
            _easyExportContextModel.FanDeckSelectionChanged += OnFanDeckSelectionChanged;
            _easyExportContextModel.PluginSelectionChanged += OnAppSelectionChanged;

            // Dongle activation is only listened for while unactivated; the handler removes itself
            // on the first activation and refreshes IsActivationVisible.
            if (!IsActivated)
            {
                _dongleActivationModel.Activated += OnDeviceBasedActivationCompleted;
            }
            // Raised by the window when Space is released over the fan deck list, carrying the
            // selected items.
            View.ToggledItemSelection += OnItemSelectionToggled;
        }

        private void OnItemSelectionToggled(List<PaletteWithUpdateItem> items)
        {
            foreach(var item in items)
            {
                // The toggle goes through the base type SelectableItem<IPalette>. A null entry
                // in the list would throw here.
                var castedItem = (SelectableItem<IPalette>) item;
                castedItem.IsSelected = !castedItem.IsSelected;
            }

            // Goes through the same path as a context-model selection change so Next is
            // re-evaluated after the toggles.
            OnFanDeckSelectionChanged();
        }

        protected override void OnDispose()
        {
            _easyExportContextModel.FanDeckSelectionChanged -= OnFanDeckSelectionChanged;
            _easyExportContextModel.PluginSelectionChanged -= OnAppSelectionChanged;
            UnregisterFromDongleListener();
            base.OnDispose();
        }

        private void UnregisterFromDongleListener()
        {
            _dongleActivationModel.Activated -= OnDeviceBasedActivationCompleted;
        }

        private void OnDeviceBasedActivationCompleted()
        {
            UnregisterFromDongleListener();
            NotifyPropertyChanged("IsActivationVisible");
        }

        private void UnregisterCloseListeners()
        {
            // Dropping the Closing handler before View.Close means a close caused by Activate,
            // Back or Next does not call FireEasyExportClosed, which OnViewClosing raises for any
            // other close; IsRunning is cleared either way.
            View.Closing -= OnViewClosing;
            _easyExportContextModel.IsRunning = false;
        }

        private void OnViewClosing(object o, EventArgs e)
        {
            _easyExportContextModel.FireEasyExportClosed();
            _easyExportContextModel.IsRunning = false;
        }

        private void OnViewLoaded(object sender, RoutedEventArgs e)
        {
            _easyExportContextModel.RestoreSizeLocation(View);
            // Computed on load as well as on plugin selection changes, because plugins may already
            // be selected when the window opens.
            UpdateIsLightingSelectionEnabled();
            CheckForUpdates();
            // IsRunning is set only after load, and both close paths reset it to false.
            _easyExportContextModel.IsRunning = true;
        }

        #endregion

        #region Public Properties

        public bool ShouldCheckPLive
        {
            get { return _pcmOptionsModel.EasyExportCheckZenviraLive; }
            // The setter persists the option, starts or cancels the update check, rebuilds the fan
            // deck list with the new flag, and then refreshes the status text that depends on it.
            set
            {
                _pcmOptionsModel.EasyExportCheckZenviraLive = value;
                CheckForUpdates();
                UpdateFandeckCount();
               
                NotifyPropertyChanged("StatusMessage");
            }
        }

        public ObservableCollection<PaletteWithUpdateItem> FanDecks
        {
            get { return _easyExportContextModel.ListedFanDecks; }
        }

        public bool IsUpdateRunning
        {
            get
            {
                // True while the processor runs and the check is not cancelled, or whenever no fan
                // decks are listed; for example, an empty list keeps Back and Next disabled even
                // when updates are off.
                return (_updateProcessor.IsRunning && !_updateIsCancelled) || (_easyExportContextModel.ListedFanDecks == null || _easyExportContextModel.ListedFanDecks.Count == 0);
            }
        }

        private void CheckForUpdates()
        {
            // Turning the check off marks it cancelled and stops listening for the processor's
            // finish event; turning it on clears the flag, listens, and starts the check in
            // EasyExportCheck mode.
            if (!ShouldCheckPLive)
            {
                _updateIsCancelled = true;
                _updateProcessor.UserFinishedChoosingUpdates -= OnUserFinishedChoosingUpdates;
            }
            else
            {
                _updateIsCancelled = false;
                _updateProcessor.UserFinishedChoosingUpdates += OnUserFinishedChoosingUpdates;
                _updateProcessor.BeginCheckForUpdates(ZenviraLiveUpdateMode.EasyExportCheck);
            }

            NotifyPropertyChanged("CanSelectFanDecks");
            NotifyPropertyChanged("IsUpdateRunning");
            // IsUpdateRunning feeds both CanGoBack and CanGoNext, so both commands must be
            // re-queried after the update state changes.
            _commandHandler.RaiseCanExecuteChanged(BackCommand);
            _commandHandler.RaiseCanExecuteChanged(NextCommand);
        }

        private void OnUserFinishedChoosingUpdates(bool userChoseUpdates)
        {
            // When the user has finished with the update list, the running state, the commands and
            // the fan deck list are all refreshed.
            NotifyPropertyChanged("IsUpdateRunning");
            _commandHandler.RaiseCanExecuteChanged(BackCommand);
            _commandHandler.RaiseCanExecuteChanged(NextCommand);

            UpdateFandeckCount();
        }

        private void OnFanDeckSelectionChanged()
        {
            _commandHandler.RaiseCanExecuteChanged(NextCommand);
        }

        private void OnAppSelectionChanged()
        {
            UpdateIsLightingSelectionEnabled();
            _commandHandler.RaiseCanExecuteChanged(NextCommand);
        }

        private void UpdateIsLightingSelectionEnabled()
        {
            // Lighting stays enabled unless fan decks are listed, plugins are selected and every
            // selected plugin's default color space equals BaseColorSpaceValues. For example, two
            // such plugins give false; adding one plugin with another default space gives true.
            var value = true;

            if (_easyExportContextModel.HasListedFanDecks && _easyExportContextModel.HasSelectedPlugins)
            {
                value = false;
                foreach (var plugin in _easyExportContextModel.SelectedPlugins)
                {
                    if (plugin.Plugin.DefaultColorSpace != ColorSpaces.BaseColorSpaceValues)
                    {
                        value = true;
                        break;
                    }
                }
            }

            IsLightingSelectionEnabled = value;
        }

        public string FanDeckCount
        {
            get 
            {
                NotifyPropertyChanged("CanSelectFanDecks");
                // The resource string is a format string into which the current number of listed
                // fan decks is inserted.
                return String.Format(Resources.EasyExportOptionsViewModel_FandeckCount, FanDecks.Count); 
            }

        }

        private void UpdateFandeckCount()
        {
            // The context model rebuilds ListedFanDecks using the check flag; the bindings for the
            // list and its count are then refreshed.
            _easyExportContextModel.RegenerateFanDecks(ShouldCheckPLive);
            NotifyPropertyChanged("FanDecks");
            NotifyPropertyChanged("FanDeckCount");
        }

        private void SaveUIStateAndClose()
        {
            UnregisterCloseListeners();
            // The layout is read from the view while it is still open, before Close.
            _easyExportContextModel.ConfigureWizardWindowLayout(View.Width, View.Height, View.Left, View.Top);
            View.Close();
        }

        public bool IsLightingSelectionEnabled
        {
            get { return _isLightingSelectionEnabled; }
            private set
            {
                _isLightingSelectionEnabled = value;
                NotifyPropertyChanged("IsLightingSelectionEnabled");
            }
        }

        public IList<ILightingItem> LightingSpecs
        {
            // The first read also selects the special lighting item and writes it into the context
            // model, as a side effect of GenerateLightingSpecs.
            get { return _lightingSpecs ?? (_lightingSpecs = GenerateLightingSpecs()); }
        }

        public ILightingItem SelectedLighting
        {
            get { return _easyExportContextModel.SelectedLighting; }
            set { _easyExportContextModel.SelectedLighting = value; }
        }

        public string StatusMessage
        {
            get
            {
                // One text is shown for local-only updates and the server status text when the
                // online check is on.
                return !ShouldCheckPLive ? 
                    Resources.EasyExportOptionsViewModel_LocalUpdates : 
                    Resources.ZenviraLiveUpdateProcessor_GetUpdateListFromServer_Status;
            }
        }

        public bool CanSelectFanDecks
        {
            // True when no update is counted as running, or when the check was cancelled by
            // switching it off.
            get { return !IsUpdateRunning || _updateIsCancelled; }
        }


        private IList<ILightingItem> GenerateLightingSpecs()
        {
            var lightingSpecs = new List<ILightingItem>();
            // Keeps only specs equal to the D50, D65 or D65/10 defaults, with the second argument
            // to Equals set to false. Each spec is tested once, so it is added at most once per
            // entry in the list.
            AddLightingSpecs(lightingSpecs, colorSpec => 
                colorSpec.Equals(ColorSpecListModel.DefaultD50ColorSpec, false) ||
                colorSpec.Equals(ColorSpecListModel.DefaultD65ColorSpec, false) || 
                colorSpec.Equals(ColorSpecListModel.DefaultD6510ColorSpec, false));

            // The resolver's special spec is appended after the sorted defaults, so it is always
            // last, and it starts as the selected lighting.
            var lightingItem = _injectionContainer.GetInstance<ILightingItem, IColorSpec>(_colorSpecResolver.GetSpecialColorSpec());
            lightingSpecs.Add(lightingItem);
            lightingItem.IsSelected = true;
            SelectedLighting = lightingItem;

            return lightingSpecs;
        }

        private void AddLightingSpecs(IList<ILightingItem> lightingSpecs, Func<IColorSpec, bool> specFilter)
        {
            foreach (var colorSpec in GetColorSpecsToDisplay(specFilter))
            {
                var lightingItem = _injectionContainer.GetInstance<ILightingItem, IColorSpec>(colorSpec);
                lightingSpecs.Add(lightingItem);
            }
        }

        private IEnumerable<IColorSpec> GetColorSpecsToDisplay(Func<IColorSpec, bool> specFilter)
        {
            // Copies ColorSpecs into a new list before iterating. Null entries are skipped so the
            // filter never receives null.
            var items = new List<IColorSpec>(_colorSpecListModel.ColorSpecs);
            var colorSpecsToDisplay = new List<IColorSpec>();
            foreach (var colorSpec in items)
            {
                if (null != colorSpec)
                {
                    var passesFilter = specFilter(colorSpec);
    
                    if (passesFilter)
                    {
                        colorSpecsToDisplay.Add(colorSpec);
                    }
                }
            }

            // Sorts by name, ignoring case and culture, so the order does not depend on the source
            // list or the user's locale.
            colorSpecsToDisplay.Sort((x, y) => String.Compare(x.Name, y.Name, StringComparison.InvariantCultureIgnoreCase));

            return colorSpecsToDisplay;
        }

        #endregion

        #region Commands

        public ICommand ActivateCommand
        {
            get { return _activateCommand ?? (_activateCommand = _commandHandler.CreateCommand(Activate)); }
        }

        private void Activate(object arg)
        {
            // Each navigation command closes this window before showing the next dialog.
            SaveUIStateAndClose();
            _appDialogShower.CreateAndShowDialogFor<IEasyExportActivationViewModel>();
        }

        public ICommand BackCommand
        {
            get { return _backCommand ?? (_backCommand = _commandHandler.CreateCommand(GoBack, CanGoBack)); }
        }

        private bool CanGoBack(object arg)
        {
            // Back is blocked while an update is counted as running, which includes an empty fan
            // deck list.
            return !IsUpdateRunning;
        }

        private void GoBack(object arg)
        {
            SaveUIStateAndClose();
            _appDialogShower.CreateAndShowDialogFor<IEasyExportWelcomeViewModel>();
        }

        public ICommand NextCommand
        {
            get { return _nextCommand ?? (_nextCommand = _commandHandler.CreateCommand(GoNext, CanGoNext)); }
        }

        private bool CanGoNext(object arg)
        {
            // Next needs at least one selected fan deck, at least one selected plugin and no
            // running update. Zero selected fan decks alone keeps it disabled.
            return _easyExportContextModel.SelectedFandecks.Count > 0 && _easyExportContextModel.HasSelectedPlugins && !IsUpdateRunning;
        }

        private void GoNext(object arg)
        {
            SaveUIStateAndClose();
            _appDialogShower.CreateAndShowDialogFor<IEasyExportProgressViewModel>();
        }

        public bool IsBackVisible
        {
            // Back is hidden when the wizard was started from Options.
            get { return _easyExportContextModel.EasyExportLaunchOrigin != EasyExportLaunchOrigin.Options; }
        }

        public bool IsActivationVisible
        {
            get { return !IsActivated; }
        }

        private bool IsActivated
        {
            // Either a license file or a hardware/device activation counts as activated.
            get { return _activationModel.IsActivatedByLicenseFile || _dongleActivationModel.IsActivatedByHaspOrDevice; }
        }

        public ICommand LaunchWebsiteCommand
        {
            get { return _launchWebsiteCommand ?? (_launchWebsiteCommand = _commandHandler.CreateCommand(LaunchWebsite)); }
        }

        private void LaunchWebsite(object arg)
        {
            _urlLauncher.LaunchUrl("http://www.colorvendor.example/live");
        }

        #endregion
    }
}

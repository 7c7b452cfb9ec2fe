/*
 * Runs the application's startup as a composite-UI module. Initialize sets the resource culture,
 * registers assemblies with the injection container, configures Prism, then starts palette
 * loading, an update check and the easy-export launcher, handing that launcher a callback. The
 * callback either continues startup on the dispatcher or requests a quit, so the rest of startup
 * happens only after the launcher reports back. ContinueInitialize starts the background watchers
 * and then takes one of two update paths, each of which ends by showing the main window or
 * quitting. View regions are registered only just before the main window is shown.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using PrilaRo.Core.Mobile;
using PrilaRo.Views;
using WelroLio.Core.ColorUtility;
using WelroLio.Core.Config;
using WelroLio.Core.ImportExport;
using WelroLio.Core.Interop;
using WelroLio.Core.Models;
using WelroLio.Core.Utility;
using WelroLio.UI.Models;
using WelroLio.UI.Controls;
using WelroLio.UI.Core;

using SpectroEyeLib;

namespace PrilaRo
{
    public class DalveRix : IModule
    {
        /// <summary>
        /// Only the constructor-injected collaborators are kept in fields; every other service is
        /// fetched from the container with GetInstance at the moment it is needed.
        /// </summary>
        private readonly IInjectionContainer _injectionContainer;
        private readonly IRegionManager _regionManager;
        private readonly ILogger _logger;
        private readonly IDispatcherWrapper _dispatcherWrapper;
        private readonly IDialogShower _dialogShower;

        public DalveRix(IInjectionContainer injectionContainer, IRegionManager regionManager, ILogger logger, IDispatcherWrapper dispatcherWrapper, IDialogShower dialogShower)
        {
            _injectionContainer = injectionContainer;
            _regionManager = regionManager;
            _logger = logger;
            _dispatcherWrapper = dispatcherWrapper;
            _dialogShower = dialogShower;
        }

        public void Initialize()
        {
            // The culture is set first, so resource strings read later, such as the error dialog
            // text, come from the configured culture.
            SetAppCulture();
            _logger.Debug("Initializing module metadata");
            RegisterInjectionMetadata();

            _logger.Info("Continuing initializing module: configuring Prism");
            // A false result logs the error and shows a dialog, but Initialize does not return
            // there, so the remaining startup steps still run.
            if (!_injectionContainer.GetInstance<IPrismBootstapper>().InitializePrism())
            {
                _logger.Error("The user's machine is too old to run Prism");
                _dialogShower.ShowErrorDialog(Properties.Resources.Core_AncientMachineError, null);
            }

            // Assigned before palette loading begins on the next line.
            _injectionContainer.GetInstance<IAppFileUtility>().SystemPalettesFolderPath = @"Resources\FanDecks";

            _injectionContainer.GetInstance<IPaletteListModelLoader>().BeginLoadPalettes();
            _injectionContainer.GetInstance<IUpdateUtility>().CheckForUpdates(false);
            // Initialize ends here without showing any window; startup resumes only when the
            // launcher invokes OnEasyExportLaunchCompleted.
            _injectionContainer.GetInstance<PrilaRo.Views.EasyExport.IEasyExportLauncher>().BeginShowEasyExportAtStartup(OnEasyExportLaunchCompleted);
        }

        private void SetAppCulture()
        {
            // The lambda passed in stores the chosen culture on the resource class, so later
            // Properties.Resources lookups use it.
            _injectionContainer.GetInstance<ICultureUtility>().SetConfiguredCulture(culture => Properties.Resources.Culture = culture);
        }

        /// <summary>
        /// A true result sends ContinueInitialize through the dispatcher wrapper. A false result
        /// requests a quit, so in that case the main window is never shown and no view regions are
        /// registered.
        /// </summary>
        private void OnEasyExportLaunchCompleted(bool shouldShowMainScreen)
        {
            if (shouldShowMainScreen)
            {
                _dispatcherWrapper.SafeDispatch(ContinueInitialize);
            }
            else
            {
                _logger.Info("Aborting startup process because of invalid or cancelled activation.");
                QuitApp();
            }
        }

        private void ContinueInitialize()
        {
            // These watchers and the plugin file cleanup are started before the main window is
            // shown, on both update paths.
            _injectionContainer.GetInstance<ILightingFolderWatcher>().StartWatchingLightingFiles();
            _injectionContainer.GetInstance<IBonjourServiceListener>().StartWatchingForService("_myzenviraplus._tcp");
            _injectionContainer.GetInstance<IDisplayProfileAgeWatcher>().StartWatchingDisplayProfile(30);
            _injectionContainer.GetInstance<IFileImporterExporter>().CleanUpWorkingFilesForPlugins();

            var updateChecker = _injectionContainer.GetInstance<PrilaRo.Core.ZenviraLive.IScheduledUpdateChecker>();
            // When a silent check was requested, the window appears only if the user chose
            // updates, and ShowMainWindow(false) then skips a second update check. Any other
            // answer quits the application.
            if (updateChecker.WasSilentCheckRequested)
            {
                updateChecker.BeginChecking(userChoseUpdates =>
                {
                    if (userChoseUpdates)
                    {
                        _dispatcherWrapper.SafeDispatch(() => ShowMainWindow(false));
                    }
                    else
                    {
                        QuitApp();
                    }
                });
            }
            else
            {
                // On the normal path the update task is scheduled and the window is shown at once,
                // with a background update check.
                updateChecker.BeginCheckAndScheduleUpdateTask();
                ShowMainWindow(true);
            }
        }

        private void QuitApp()
        {
            // Quitting goes through the quit-request tracker rather than closing the application
            // directly.
            _injectionContainer.GetInstance<IAppQuitRequestTracker>().BeginRequestQuit();
        }

        private void ShowMainWindow(bool checkForUpdates)
        {
            // Regions are registered here, not in Initialize, so no region view model is resolved
            // on the paths that quit before this point.
            RegisterViewRegions();
            Application.Current.MainWindow.Show();
            if (checkForUpdates)
            {
                _injectionContainer.GetInstance<PrilaRo.Core.ZenviraLive.IZenviraLiveUpdateProcessor>().BeginCheckForUpdates(PrilaRo.Core.ZenviraLive.ZenviraLiveUpdateMode.BackgroundCheck);
            }
        }

        private void RegisterInjectionMetadata()
        {
            // The CxF3 converter comes first: singletons of this assembly, created when it is
            // registered, need it.
            _injectionContainer.RegisterAssembly(typeof(FileCxfPlugin.Core.ImportExport.ICxf3PaletteConverter).Assembly);
            // The calling assembly is registered with the view convention, between the converter
            // assembly and the SpectroEye model assembly.
            _injectionContainer.RegisterCallingAssembly(new InjectionViewConvention());
            _injectionContainer.RegisterAssembly(typeof(ISpectroEyeModel).Assembly);
        }

        /// <summary>
        /// Each registration passes a factory lambda, so the view model is resolved from the
        /// container only when the region asks for its view, not when it is registered.
        /// </summary>
        private void RegisterViewRegions()
        {
            // Shell Regions
            RegisterShellRegions();

            // Main Screen
            _regionManager.RegisterViewWithRegion("DisplayListRegion", () => _injectionContainer.GetInstance<IDisplayWizardViewModel>().BaseView);
            _regionManager.RegisterViewWithRegion("MeasurementDeviceSelectionRegion", () => _injectionContainer.GetInstance<MeasurementDeviceWizardViewModel>().BaseView);
            _regionManager.RegisterViewWithRegion("EasyExportRegion", () => _injectionContainer.GetInstance<PrilaRo.Views.EasyExport.IEasyExportControlViewModel>().BaseView);
            _regionManager.RegisterViewWithRegion("OptionsRegion", () => _injectionContainer.GetInstance<IOptionsViewModel>().BaseView);
            _regionManager.RegisterViewWithRegion("FanDeckSelectionRegion", () => _injectionContainer.GetInstance<IFanDeckSelectionWizardViewModel>().BaseView);
        }

        /// <summary>
        /// Region names are plain strings, so a misspelled name here is not caught by the compiler.
        /// </summary>
        private void RegisterShellRegions()
        {
            _regionManager.RegisterViewWithRegion("MainMenuRegion", () => _injectionContainer.GetInstance<IMainMenuViewModel>().BaseView);
            _regionManager.RegisterViewWithRegion("DisplayProfileWarningRegion", () => _injectionContainer.GetInstance<IDisplayProfileWarningViewModel>().BaseView);
            _regionManager.RegisterViewWithRegion("DisplayOutdatedPaletteWarningRegion", () => _injectionContainer.GetInstance<IDisplayOutdatedPaletteWarningViewModel>().BaseView);
            _regionManager.RegisterViewWithRegion("PaletteCoverRegion", () => _injectionContainer.GetInstance<IPaletteCoverViewModel>().BaseView);
            _regionManager.RegisterViewWithRegion("ColorGridRegion", () => _injectionContainer.GetInstance<IColorGridViewModel>().BaseView);
            _regionManager.RegisterViewWithRegion("ColorGridEditRegion", () => _injectionContainer.GetInstance<IColorGridEditViewModel>().BaseView);
            _regionManager.RegisterViewWithRegion("SearchRegion", () => _injectionContainer.GetInstance<ISearchPanelViewModel>().BaseView);
            _regionManager.RegisterViewWithRegion("BrowseColorsRegion", () => _injectionContainer.GetInstance<IBrowseColorsWizardViewModel>().BaseView);
            _regionManager.RegisterViewWithRegion("BridgeSelectionRegion", () => _injectionContainer.GetInstance<IBridgeSelectionViewModel>().BaseView);
            _regionManager.RegisterViewWithRegion("SaveBridgeRegion", () => _injectionContainer.GetInstance<ISaveBridgeViewModel>().BaseView);
            _regionManager.RegisterViewWithRegion("DeletePaletteRegion", () => _injectionContainer.GetInstance<IDeletePaletteViewModel>().BaseView);
            _regionManager.RegisterViewWithRegion("ResetSearchRegion", () => _injectionContainer.GetInstance<IResetSearchViewModel>().BaseView);
            // Each entry pairs one region name with the BaseView of one view model fetched from
            // the container.
            _regionManager.RegisterViewWithRegion("StatusBarRegion", () => _injectionContainer.GetInstance<IStatusBarViewModel>().BaseView);
        }
    }
}

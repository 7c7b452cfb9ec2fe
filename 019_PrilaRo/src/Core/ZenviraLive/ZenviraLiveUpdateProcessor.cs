/*
 * Runs the update cycle for the live service as a step-by-step state machine driven by
 * background-worker completion callbacks. A run fetches the update list (from the server or from
 * cached response files) and applies expirations. It then downloads updates for existing palettes,
 * sets their descriptions, and lets the user pick from a list. It downloads the picked new
 * updates, applies them, and finally applies the palette changes. Each step starts a worker and
 * records the step through SetStepAndStatus; the worker's WorkComplete handler then picks the next
 * step. CurrentStep, _updateMode, _availableUpdates and _selectedUpdates are shared across these
 * handlers, and CompleteUpdateCheck resets them to the idle state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using log4net;
using Microsoft.Practices.Composite.Events;
using Unity;
using PrilaRo.Core;
using PrilaRo.Core.Config;
using PrilaRo.Core.UI;
using PrilaRo.Properties;
using PrilaRo.Views;
using PrilaRo.Views.ZenviraLive;
using WelroLio.Core;
using WelroLio.Core.Config;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Events;
using WelroLio.Core.Models;
using WelroLio.Core.TaskProcessing;
using WelroLio.Core.Utility;
using WelroLio.UI.Core;
using WelroLio.UI.Models;
using WelroLio.UI.Views;

namespace PrilaRo.Core.ZenviraLive
{
    /// <summary>
    /// Handles the process for getting updates from PLive and applying them
    /// </summary>
    [InjectedSingleton]
    public class ZenviraLiveUpdateProcessor : IZenviraLiveUpdateProcessor
    {
        /// <summary>
        /// Steps of one update run. NotRunning is the first member, so the CurrentStep
        /// auto-property starts there without being set. ShowUpdateListToUser is held while the
        /// selection dialog is open.
        /// </summary>
        private enum ZenviraLiveUpdateStep
        {
            NotRunning,
            GetUpdateListFromServer,
            ApplyExpirations,
            DownloadExistingUpdates,
            SetUpdateDescriptions,
            ShowUpdateListToUser,
            DownloadNewUpdates,
            DownloadSelectedUpdates,
            ApplyUpdates,
            ApplyPaletteChanges
        }

        /// <summary>
        /// Set by OnProgressHidden when the user closes the progress view during a manual list
        /// fetch. ShowProgressView refuses to reopen the view while it is true. CheckTimeAndSetMode
        /// clears it for each new request.
        /// </summary>
        private bool _userForcedProgressClose;
        private readonly IAvailableUpdateBackgroundWorker _availableUpdateCheckWorker;
        private readonly IDialogShower _dialogShower;
        private readonly IAppDialogShower _appDialogShower;
        private readonly ILogger _logger;
        private readonly IZenviraLiveUpdateStatusModel _updateStatusModel;
        private readonly IEventAggregatorWrapper _eventAggregator;
        private readonly IAvailableUpdateListModel _availableUpdateListModel;
        private readonly IDownloadUpdatesBackgroundWorker _downloadUpdatesBackgroundWorker;
        private readonly IZenviraLiveProgressViewModel _progressViewModel;
        private readonly IAvailableUpdateDescriptionProcessor _descriptionProcessor;
        private readonly IApplyUpdatesBackgroundWorker _applyUpdatesBackgroundWorker;
        private readonly IApplyPaletteChangesBackgroundWorker _applyPaletteChangesBackgroundWorker;
        private readonly PrilaRo.Core.Config.IPcmOptionsModel _pcmOptionsModel;
        private readonly IWorkflowAutoRunLauncher _workflowAutoRunLauncher;
        private readonly IDelegateHelper _delegateHelper;
        private readonly IModelContextListModel _modelContextListModel;
        private readonly IApplyExpirationsBackgroundWorker _applyExpirationsBackgroundWorker;
        private readonly IPcmCredentialsModel _pcmCredentialsModel;
        private readonly ISystemClockWatcher _systemClockWatcher;
        private readonly IPaletteListModel _paletteListModel;
        private readonly IAppQuitRequestTracker _appQuitRequestTracker;
        private readonly IAppLevelModel _appLevelModel;

        /// <summary>
        /// Updates being processed in the current run. It is filled from the list model or from an
        /// event payload and trimmed of expired entries. CompleteUpdateCheck sets it to null, so it
        /// is null whenever no run is active.
        /// </summary>
        private IList<AvailableUpdate> _availableUpdates;
        /// <summary>
        /// Updates chosen for download and apply. It is either passed in by BeginDownloadsForMode
        /// or filled by the list dialog in ShowUpdateListToUser. CompleteUpdateCheck sets it to
        /// null.
        /// </summary>
        private IList<AvailableUpdate> _selectedUpdates;

        /// <summary>
        /// Mode of the current or last run. It decides whether the progress view is shown, whether
        /// hidden updates are filtered out, whether the run stops after listing (EasyExportCheck),
        /// and which dialogs appear.
        /// </summary>
        private ZenviraLiveUpdateMode _updateMode;

        // Events ========
        public event Action IsRunningChanged;
        /// <summary>
        /// Raised with true when the user accepts the list or when an EasyExportCheck finds visible
        /// updates. Raised with false when nothing is left to choose or the user declines.
        /// </summary>
        public event Action<bool> UserFinishedChoosingUpdates;

        /// <summary>
        /// Stores the injected collaborators and subscribes to worker completions and aggregator
        /// events. This runs once, because the class is an injected singleton.
        /// </summary>
        public ZenviraLiveUpdateProcessor(
            IAvailableUpdateBackgroundWorker availableUpdateCheckWorker,
            IDialogShower dialogShower,
            IAppDialogShower appDialogShower,
            ILogger logger,
            IZenviraLiveUpdateStatusModel updateStatusModel,
            IEventAggregatorWrapper eventAggregator,
            IAvailableUpdateListModel availableUpdateListModel,
            IDownloadUpdatesBackgroundWorker downloadUpdatesBackgroundWorker,
            IZenviraLiveProgressViewModel progressViewModel,
            IAvailableUpdateDescriptionProcessor descriptionProcessor,
            IApplyUpdatesBackgroundWorker applyUpdatesBackgroundWorker,
            IApplyPaletteChangesBackgroundWorker applyPaletteChangesBackgroundWorker,
            PrilaRo.Core.Config.IPcmOptionsModel pcmOptionsModel,
            IWorkflowAutoRunLauncher workflowAutoRunLauncher,
            IDelegateHelper delegateHelper,
            IModelContextListModel modelContextListModel,
            IPcmCredentialsModel pcmCredentialsModel,
            IApplyExpirationsBackgroundWorker applyExpirationsBackgroundWorker,
            ISystemClockWatcher systemClockWatcher,
            IPaletteListModel paletteListModel,
            IAppQuitRequestTracker appQuitRequestTracker,
            IAppLevelModel appLevelModel)
        {
            _availableUpdateCheckWorker = availableUpdateCheckWorker;
            _dialogShower = dialogShower;
            _appDialogShower = appDialogShower;
            _logger = logger;
            _updateStatusModel = updateStatusModel;
            _eventAggregator = eventAggregator;
            _availableUpdateListModel = availableUpdateListModel;
            _downloadUpdatesBackgroundWorker = downloadUpdatesBackgroundWorker;
            _progressViewModel = progressViewModel;
            _descriptionProcessor = descriptionProcessor;
            _applyUpdatesBackgroundWorker = applyUpdatesBackgroundWorker;
            _applyPaletteChangesBackgroundWorker = applyPaletteChangesBackgroundWorker;
            _pcmOptionsModel = pcmOptionsModel;
            _workflowAutoRunLauncher = workflowAutoRunLauncher;
            _delegateHelper = delegateHelper;
            _modelContextListModel = modelContextListModel;
            _applyExpirationsBackgroundWorker = applyExpirationsBackgroundWorker;
            _pcmCredentialsModel = pcmCredentialsModel;
            _systemClockWatcher = systemClockWatcher;
            _paletteListModel = paletteListModel;
            _appQuitRequestTracker = appQuitRequestTracker;
            _appLevelModel = appLevelModel;

            // No unsubscribe is shown, so these handlers stay attached for the life of the
            // instance.
            RegisterListeners();
        }

        /// <summary>
        /// Each worker's WorkComplete moves the state machine to its next step. The three
        /// aggregator subscriptions let other parts of the app start a run from local data or
        /// report that the progress view was hidden.
        /// </summary>
        private void RegisterListeners()
        {
            _availableUpdateCheckWorker.WorkComplete += OnGetUpdateListFromServerComplete;
            _downloadUpdatesBackgroundWorker.WorkComplete += OnDownloadUpdatesComplete;
            _applyUpdatesBackgroundWorker.WorkComplete += OnApplyUpdatesComplete;
            _applyPaletteChangesBackgroundWorker.WorkComplete += OnApplyPaletteChangesComplete;
            _applyExpirationsBackgroundWorker.WorkComplete += OnApplyExpirationsComplete;

            _eventAggregator.Subscribe<StartDownloadingUpdatesRequestedEventPayload>(OnStartDownloadingUpdatesRequested);
            _eventAggregator.Subscribe<ApplyCachedResponseFilesRequestedEventPayload>(OnApplyCachedResponseFilesRequested);
            _eventAggregator.Subscribe<ProgressHiddenEventPayload>(OnProgressHidden);
        }

        /// <summary>
        /// Starts a run from a supplied update list instead of the server. It goes straight to
        /// expirations in ManualCheckFromLocalFile mode. It does not pass through
        /// CheckTimeAndSetMode, so the clock check and the _userForcedProgressClose reset are not
        /// applied here.
        /// </summary>
        private void OnStartDownloadingUpdatesRequested(StartDownloadingUpdatesRequestedEventPayload e)
        {
            if (CurrentStep != ZenviraLiveUpdateStep.NotRunning)
            {
                _logger.Error("Cannot start downloading debug updates while getting updates is already in progress");
                return;
            }

            _updateMode = ZenviraLiveUpdateMode.ManualCheckFromLocalFile;
            _availableUpdates = e.UpdatesToDownload;
            ExpirePalettes();
        }

        /// <summary>
        /// Runs the list step against two cached response files instead of a live request.
        /// _updateMode is not changed, so the value left by the previous run decides progress-view
        /// visibility and later branching.
        /// </summary>
        private void OnApplyCachedResponseFilesRequested(ApplyCachedResponseFilesRequestedEventPayload e)
        {
            if (CurrentStep != ZenviraLiveUpdateStep.NotRunning)
            {
                _logger.Error("Cannot start applying cached responses while getting updates is already in progress");
                return;
            }

            _availableUpdateCheckWorker.Configure(e.BrandOwnerResponseFilePath, e.PaletteResponseFilePath);
            _availableUpdateCheckWorker.BeginRun();
            SetStepAndStatus(ZenviraLiveUpdateStep.GetUpdateListFromServer);
        }

        /// <summary>
        /// Single source of truth for where the run is. IsRunning and every completion handler read
        /// it.
        /// </summary>
        private ZenviraLiveUpdateStep CurrentStep { get; set; }
        /// <summary>
        /// True for both manual variants. These modes show progress and no-updates dialogs, and
        /// they skip the hidden-update filter.
        /// </summary>
        private bool IsManualCheckMode
        {
            get { return _updateMode == ZenviraLiveUpdateMode.ManualCheck || _updateMode == ZenviraLiveUpdateMode.ManualCheckFromLocalFile; }
        }

        private bool IsEasyExportMode
        {
            get { return _updateMode == ZenviraLiveUpdateMode.EasyExportCheck || _updateMode == ZenviraLiveUpdateMode.EasyExportDownload; }
        }

        /// <summary>
        /// Public entry point for a check. If idle, it starts the list fetch. If a run is already
        /// active, it only brings up the progress view for manual requests. Because
        /// CheckTimeAndSetMode runs first, a new request overwrites _updateMode of the active run;
        /// for example, a ManualCheck arriving during a background run turns the rest of that run
        /// manual.
        /// </summary>
        public void BeginCheckForUpdates(ZenviraLiveUpdateMode updateMode)
        {
            if (!CheckTimeAndSetMode(updateMode))
            {
                return;
            }

            switch (CurrentStep)
            {
                case ZenviraLiveUpdateStep.NotRunning:
                    GetUpdateListFromServer();
                    break;

                case ZenviraLiveUpdateStep.GetUpdateListFromServer:
                case ZenviraLiveUpdateStep.ApplyExpirations:
                case ZenviraLiveUpdateStep.DownloadExistingUpdates:
                case ZenviraLiveUpdateStep.SetUpdateDescriptions:
                case ZenviraLiveUpdateStep.DownloadNewUpdates:
                case ZenviraLiveUpdateStep.ApplyUpdates:
                case ZenviraLiveUpdateStep.ApplyPaletteChanges:
                    if (IsManualCheckMode)
                    {
                        ShowProgressView();
                    }
                    break;

                default:
                    // Reached while the list dialog is open (ShowUpdateListToUser) or during a
                    // DownloadSelectedUpdates run, so a check request in those steps throws.
                    throw new ArgumentOutOfRangeException(null, string.Format("Invalid current step {0}", CurrentStep));
            }
        }

        /// <summary>
        /// Gate shared by both public entry points. It returns false with no state change when the
        /// system clock is invalid, or when startup background checks are turned off by option.
        /// Otherwise it records the mode and allows the progress view to show again.
        /// </summary>
        private bool CheckTimeAndSetMode(ZenviraLiveUpdateMode updateMode)
        {
            if (!_systemClockWatcher.CheckIsSystemTimeValid())
            {
                _logger.Error("Ignoring request to check for PLive updates because system time is invalid");
                return false;
            }

            // Only BackgroundCheck is suppressed by this option; scheduled and manual checks still
            // run.
            if (_pcmOptionsModel.ShouldSkipStartupZenviraLiveCheck && updateMode == ZenviraLiveUpdateMode.BackgroundCheck)
            {
                _logger.Debug("Skipping startup background ZenviraLIVE check due to setting");
                return false;
            }

            _updateMode = updateMode;
            _userForcedProgressClose = false;
            return true;
        }


        /// <summary>
        /// Skips the list fetch, expirations and user choice, and downloads the given updates
        /// directly. It throws rather than queueing when a run is active. After download,
        /// OnDownloadUpdatesComplete applies the appliable entries of this same list.
        /// </summary>
        public void BeginDownloadsForMode(ZenviraLiveUpdateMode updateMode, IList<AvailableUpdate> updatesToDownload)
        {
            if (CurrentStep != ZenviraLiveUpdateStep.NotRunning)
            {
                throw new ArgumentOutOfRangeException(null, string.Format("Cannot request to begin downloads when already updating (invalid current step {0})", CurrentStep));
            }
            if (!CheckTimeAndSetMode(updateMode))
            {
                return;
            }

            _selectedUpdates = updatesToDownload;
            BeginDownloadingUpdates(ZenviraLiveUpdateStep.DownloadSelectedUpdates);
        }

        /// <summary>
        /// No-op when the view is already visible, so repeated calls during one run do not open
        /// duplicate dialogs. It also does nothing after the user closed it this run.
        /// </summary>
        private void ShowProgressView()
        {
            if (_progressViewModel.IsViewVisible || _userForcedProgressClose)
            {
                return;
            }

            _appDialogShower.CreateAndShowDialogFor<IZenviraLiveProgressViewModel>(null);
        }

        /// <summary>
        /// Picks credentials and starts the list request. If the background sign-in prompt is
        /// declined or suppressed, it returns without changing CurrentStep, so the processor stays
        /// NotRunning.
        /// </summary>
        private void GetUpdateListFromServer()
        {
            // Stored credentials are used only when login is allowed; otherwise the built-in ones
            // are used.
            var credentials = _appLevelModel.IsZenviraLiveLoginAllowed ? _pcmCredentialsModel.StoredCredentials : _pcmCredentialsModel.BuiltInCredentials;
            if (credentials == null)
            {
                // Handles a missing credential set according to mode.
                switch (_updateMode)
                {
                    case ZenviraLiveUpdateMode.ManualCheck:
                    case ZenviraLiveUpdateMode.ManualCheckFromLocalFile:
                        // Manual checks go ahead with null credentials.
                        break;

                    case ZenviraLiveUpdateMode.ScheduledCheck:
                    case ZenviraLiveUpdateMode.EasyExportCheck:
                        // When login is allowed and no stored credentials exist, this falls back
                        // to the built-in set. When login is not allowed, the built-in set was
                        // already tried above, so credentials may still be null here.
                        credentials = _pcmCredentialsModel.BuiltInCredentials;
                        break;

                    case ZenviraLiveUpdateMode.BackgroundCheck:
                        if (!_pcmOptionsModel.CanPromptAboutFirstZenviraLiveSignIn)
                        {
                            return;
                        }

                        bool doNotShowAgain;
                        var assumeChoice = _appDialogShower.ShowDoNotRemindMeDialog(
                            Resources.AvailableUpdateChecker_NotificationTitle,
                            Resources.ZenviraLiveUpdateProcessor_InitialSignInPrompt,
                            true, null, false, out doNotShowAgain, null);
                        if (doNotShowAgain)
                        {
                            _pcmOptionsModel.CanPromptAboutFirstZenviraLiveSignIn = false;
                        }

                        // The dialog result is a nullable bool; only an explicit true continues,
                        // and false or null ends the request silently.
                        if (assumeChoice != true)
                        {
                            return;
                        }

                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            // The first flag is true only when login is allowed and the mode is background or
            // manual. For example, ScheduledCheck with login allowed yields false, true only for
            // manual, and the chosen credentials.
            _availableUpdateCheckWorker.Configure(
                _appLevelModel.IsZenviraLiveLoginAllowed && (_updateMode == ZenviraLiveUpdateMode.BackgroundCheck || IsManualCheckMode), 
                IsManualCheckMode, 
                credentials);
            _availableUpdateCheckWorker.BeginRun();
            SetStepAndStatus(ZenviraLiveUpdateStep.GetUpdateListFromServer);
        }

        /// <summary>
        /// Records the new step, then derives the instruction text, status text and progress-view
        /// visibility from step and mode. It publishes the status and raises IsRunningChanged only
        /// when the step crosses to or from NotRunning.
        /// </summary>
        private void SetStepAndStatus(ZenviraLiveUpdateStep nextStep)
        {
            // Captured before CurrentStep changes so the transition can be detected. If a caller
            // has already assigned CurrentStep, wasRunning reflects that assigned value.
            bool wasRunning = IsRunning;

            CurrentStep = nextStep;

            bool isRunning = IsRunning;

            string instructions = null;
            string statusMessage = null;
            bool shouldShowProgressView = false;
            bool showProgressBar = true;

            // Steps with no case here (NotRunning, ShowUpdateListToUser, DownloadSelectedUpdates)
            // keep null texts and false visibility. That clears the status and hides the progress
            // view.
            switch (CurrentStep)
            {
                case ZenviraLiveUpdateStep.GetUpdateListFromServer:
                    instructions = Resources.ZenviraLiveUpdateProcessor_GetUpdateListFromServer_Instructions;
                    statusMessage = Resources.ZenviraLiveUpdateProcessor_GetUpdateListFromServer_Status;
                    shouldShowProgressView = IsManualCheckMode;
                    break;

                case ZenviraLiveUpdateStep.DownloadExistingUpdates:
                case ZenviraLiveUpdateStep.DownloadNewUpdates:
                    instructions = Resources.ZenviraLiveUpdateProcessor_GetUpdateListFromServer_Instructions;
                    statusMessage = Resources.ZenviraLiveUpdateProcessor_DownloadUpdates_Status;
                    // Example: a BackgroundCheck in DownloadExistingUpdates gives false, so that
                    // download stays silent. In DownloadNewUpdates it gives true unless the mode
                    // is an easy-export one.
                    shouldShowProgressView = (IsManualCheckMode || CurrentStep == ZenviraLiveUpdateStep.DownloadNewUpdates)
                     && !IsEasyExportMode;
                    break;

                case ZenviraLiveUpdateStep.SetUpdateDescriptions:
                    instructions = Resources.ZenviraLiveUpdateProcessor_SetUpdateDescriptions_Instructions;
                    statusMessage = Resources.ZenviraLiveUpdateProcessor_GetUpdateListFromServer_Status;
                    shouldShowProgressView = IsManualCheckMode;
                    break;

                case ZenviraLiveUpdateStep.ApplyExpirations:
                case ZenviraLiveUpdateStep.ApplyUpdates:
                case ZenviraLiveUpdateStep.ApplyPaletteChanges:
                    instructions = Resources.ZenviraLiveUpdateProcessor_ApplyUpdates_Instructions;
                    statusMessage = Resources.ZenviraLiveUpdateProcessor_ApplyUpdates_Status;

                    if(CurrentStep == ZenviraLiveUpdateStep.ApplyExpirations)
                    {
                        shouldShowProgressView = IsManualCheckMode;
                    }
                    else
                    {
                        // Applying updates and palette changes is shown in every non-easy-export
                        // mode, including background checks.
                        shouldShowProgressView = !IsEasyExportMode;
                    }

                    // Apply steps show no progress bar, only the text.
                    showProgressBar = false;
                    break;
            }

            _updateStatusModel.UpdateProgress(instructions, statusMessage, -1, showProgressBar);
            // A null status means the step has no message, so other listeners are told to clear
            // any status they show.
            if (statusMessage == null)
            {
                _eventAggregator.Publish(new ClearStatusRequestedEventPayload());
            }
            else
            {
                _eventAggregator.Publish(new StatusUpdateRequestedEventPayload(statusMessage));
            }

            if (shouldShowProgressView)
            {
                ShowProgressView();
            }
            else
            {
                HideProgressView();                
            }

            // Fires only on idle/running transitions, not on every step change.
            if (wasRunning != isRunning)
            {
                _delegateHelper.Invoke(IsRunningChanged);
            }
        }
        private void HideProgressView()
        {
            _eventAggregator.Publish(new HideProgressEventPayload());
        }

        /// <summary>
        /// True for every step except NotRunning, including while the list dialog is open.
        /// </summary>
        public bool IsRunning { get { return CurrentStep != ZenviraLiveUpdateStep.NotRunning; } }

        /// <summary>
        /// Records a user close only during the list fetch of a plain ManualCheck. Hides in other
        /// steps or modes do not stop the view from reopening.
        /// </summary>
        private void OnProgressHidden(ProgressHiddenEventPayload e)
        {
            if (_updateMode == ZenviraLiveUpdateMode.ManualCheck && CurrentStep == ZenviraLiveUpdateStep.GetUpdateListFromServer)
            {
                _userForcedProgressClose = true;
            }
        }

        /// <summary>
        /// Takes the fetched list from the list model and continues with expirations, the same path
        /// a local-file run enters.
        /// </summary>
        private void OnGetUpdateListFromServerComplete(IBackgroundWorkerBase worker)
        {
            _availableUpdates = _availableUpdateListModel.AvailableUpdates;
            ExpirePalettes();
        }

        /// <summary>
        /// Hands the current list to the expirations worker. OnApplyExpirationsComplete then
        /// resumes the run.
        /// </summary>
        private void ExpirePalettes()
        {
            _applyExpirationsBackgroundWorker.Configure(_availableUpdates);
            _applyExpirationsBackgroundWorker.BeginRun();
            SetStepAndStatus(ZenviraLiveUpdateStep.ApplyExpirations);
        }

        /// <summary>
        /// Filters the list after expirations and decides whether the run continues. It ends early
        /// with UserFinishedChoosingUpdates(false) when nothing is left or all updates are hidden
        /// outside manual mode. It ends with true in EasyExportCheck mode, and otherwise downloads
        /// updates for existing palettes.
        /// </summary>
        private void OnApplyExpirationsComplete(IBackgroundWorkerBase worker)
        {
            // Remove expired updates
            _availableUpdates.RemoveRange(_applyExpirationsBackgroundWorker.ProcessedUpdates);

            if (_availableUpdates.Count <= 0)
            {
                _logger.Info("Check completed, but did not find non-expired updates");
                CompleteUpdateCheck();
                // && binds tighter than ||, so the dialog shows for a ManualCheck that signed in
                // successfully, or for any ManualCheckFromLocalFile run.
                if (_updateMode == ZenviraLiveUpdateMode.ManualCheck && _availableUpdateCheckWorker.SignedInSuccessfully ||
                    _updateMode == ZenviraLiveUpdateMode.ManualCheckFromLocalFile)
                {
                    _dialogShower.ShowMessageDialog(Resources.AvailableUpdateChecker_NotificationTitle, Resources.AvailableUpdateChecker_NoUpdatesAvailableMessage, MessageBoxImage.Information);
                }

                // Raised after CompleteUpdateCheck, so listeners already see IsRunning as false.
                _delegateHelper.Invoke(UserFinishedChoosingUpdates, false);
                return;
            }

            // Flags must be set before the visibility filter below reads them.
            MarkHiddenAndKnownUpdates();

            // Manual modes ignore hidden flags, so a manual check still proceeds when every update
            // is hidden.
            if (!IsManualCheckMode && _availableUpdateListModel.FilterVisibleAvailableUpdates(_availableUpdates).Count == 0)
            {
                _logger.Info("Check completed, but all available updates are marked as hidden by the user");
                CompleteUpdateCheck();
                _delegateHelper.Invoke(UserFinishedChoosingUpdates, false);
                return;
            }

            // Easy-export check only needs to know visible updates exist; nothing is downloaded or
            // applied here.
            if (_updateMode == ZenviraLiveUpdateMode.EasyExportCheck)
            {
                CompleteUpdateCheck();
                _delegateHelper.Invoke(UserFinishedChoosingUpdates, true);
                return;
            }

            BeginDownloadingUpdates(ZenviraLiveUpdateStep.DownloadExistingUpdates);
        }

        /// <summary>
        /// Sets IsKnownUpdate and IsHiddenUpdate on each update from the list model and the
        /// hidden-id options.
        /// </summary>
        private void MarkHiddenAndKnownUpdates()
        {
            foreach (var update in _availableUpdates)
            {
                update.IsKnownUpdate = _availableUpdateListModel.IsKnownUpdate(update);

                var paletteId = update.ObjectId;
                if (_pcmOptionsModel.HasHiddenZenviraLiveUpdateId(paletteId))
                {
                    // Renew "hidden update" status for the update if a palette preexists
                    if (_paletteListModel.GetPaletteWithId(paletteId, PaletteOrigins.ClientProgram, PaletteTypes.ZenviraLiveFandeck) != null)
                    {
                        // A hidden id is forgotten when a matching palette already exists.
                        // continue then skips the flag below and the master-standard check,
                        // leaving IsHiddenUpdate as it was.
                        _pcmOptionsModel.RemoveHiddenZenviraLiveUpdateId(paletteId);
                        continue;
                    }

                    update.IsHiddenUpdate = true;
                }

                // Master standards should never be hidden or it is unclear to the user whether they have an update
                if (update.IsMasterStandard)
                {
                    // Runs after the hidden check, so it overrides any hidden flag set above.
                    update.IsHiddenUpdate = false;
                }
            }
        }

        /// <summary>
        /// Chooses which list to download for the given step and starts the download worker. Any
        /// other step throws.
        /// </summary>
        private void BeginDownloadingUpdates(ZenviraLiveUpdateStep stepToBegin)
        {
            IList<AvailableUpdate> updatesToDownload;
            switch (stepToBegin)
            {
                case ZenviraLiveUpdateStep.DownloadExistingUpdates:
                    // Only updates whose palettes already exist are fetched before the user is
                    // asked.
                    updatesToDownload = _availableUpdateListModel.FilterUpdatesToExistingPalettes(_availableUpdates);
                    _logger.InfoFormat("Check completed, and found updates, downloading {0} missing one(s)", updatesToDownload.Count);
                    break;

                case ZenviraLiveUpdateStep.DownloadNewUpdates:
                    // Uses the user's choice from the list dialog, narrowed by the model to new
                    // updates.
                    updatesToDownload = _availableUpdateListModel.FilterNewUpdates(_selectedUpdates);
                    _logger.InfoFormat("Downloading {0} selected new fan deck update(s)", updatesToDownload.Count);
                    break;

                case ZenviraLiveUpdateStep.DownloadSelectedUpdates:
                    // Downloads exactly the caller-supplied list from BeginDownloadsForMode, with
                    // no filtering.
                    updatesToDownload = _selectedUpdates;
                    _logger.InfoFormat("Downloading {0} selected fan deck update(s)", updatesToDownload.Count);
                    break;

                default:
                    throw new ArgumentOutOfRangeException("stepToBegin");
            }

            // Assigned before the worker starts, so the step is already recorded when the worker
            // runs; SetStepAndStatus below then sets the same value.
            CurrentStep = stepToBegin;
            _downloadUpdatesBackgroundWorker.Configure(updatesToDownload);
            _downloadUpdatesBackgroundWorker.BeginRun();

            SetStepAndStatus(stepToBegin);
        }

        /// <summary>
        /// After a download, it optionally warns about failures, may end the run, and otherwise
        /// either sets descriptions (existing-palette pass) or applies the selected updates.
        /// </summary>
        private void OnDownloadUpdatesComplete(IBackgroundWorkerBase worker)
        {
            // When the app is quitting, the run is ended instead of continuing to later steps.
            if (_appQuitRequestTracker.WasQuitRequested)
            {
                CompleteUpdateCheck();
                return;
            }
            // The list the worker was configured with; FilterAppliableUpdates narrows it to
            // entries that can be applied.
            var updatesProcessed = _downloadUpdatesBackgroundWorker.UpdatesToDownload;

            var updatesDownloaded = _availableUpdateListModel.FilterAppliableUpdates(updatesProcessed);

            // We should inform the user if we weren't able to download any updates, or we've got some we weren't exepcting
            if ((CurrentStep == ZenviraLiveUpdateStep.DownloadExistingUpdates && IsManualCheckMode)
             || CurrentStep == ZenviraLiveUpdateStep.DownloadNewUpdates || CurrentStep == ZenviraLiveUpdateStep.DownloadSelectedUpdates)
            {
                // Example: 3 processed and 2 appliable gives 2 < 3, so the error dialog shows.
                // With 0 processed, nothing is shown.
                if (updatesProcessed.Count > 0 && updatesDownloaded.Count < updatesProcessed.Count)
                {
                    _logger.InfoFormat("Notifying user that only {0} of {1} available updates were downloaded", updatesDownloaded.Count, updatesProcessed.Count);
                    _dialogShower.ShowMessageDialog(Resources.AvailableUpdateChecker_NotificationTitle,
                        Resources.ZenviraLiveUpdateProcessor_NoAppliableUpdatesMessage,
                        MessageBoxImage.Error);
                }
            }
            
            // Ends the run only when nothing was appliable and the download covered the whole
            // list, or no list exists, as in a BeginDownloadsForMode run. Example: 3 processed of
            // 5 available with 0 appliable continues to descriptions, since the other 2 can still
            // be offered.
            if ((CurrentStep == ZenviraLiveUpdateStep.DownloadExistingUpdates || CurrentStep == ZenviraLiveUpdateStep.DownloadSelectedUpdates)
                && updatesDownloaded.Count == 0 && (_availableUpdates == null || updatesProcessed.Count == _availableUpdates.Count))
                {
                    _logger.Info("No updates downloaded successfully, completing process");
                    CompleteUpdateCheck();
                    return;
                }

            switch (CurrentStep)
            {
                case ZenviraLiveUpdateStep.DownloadExistingUpdates:
                    SetUpdateDescriptions();
                    break;

                case ZenviraLiveUpdateStep.DownloadNewUpdates:
                case ZenviraLiveUpdateStep.DownloadSelectedUpdates:

                    // Applies the appliable entries of the whole selection, not only those fetched
                    // in this download.
                    var appliableSelectedUpdates = _availableUpdateListModel.FilterAppliableUpdates(_selectedUpdates);

                    ApplyUpdates(appliableSelectedUpdates);
                    break;

                case ZenviraLiveUpdateStep.SetUpdateDescriptions:
                case ZenviraLiveUpdateStep.ShowUpdateListToUser:
                default:
                    // Description and list steps never start a download, so reaching here means
                    // the state is unexpected.
                    throw new ArgumentOutOfRangeException(null, "Downloads complete for unknown step");
            }
        }

        /// <summary>
        /// Starts the description processor with ShowUpdateListToUser as its completion callback,
        /// then records the step so the status reflects it.
        /// </summary>
        private void SetUpdateDescriptions()
        {
            _logger.Info("Setting update descriptions before letting the user choose");
            _descriptionProcessor.BeginSetUpdateDescriptionsOn(_availableUpdates, ShowUpdateListToUser);
            SetStepAndStatus(ZenviraLiveUpdateStep.SetUpdateDescriptions);
        }

        /// <summary>
        /// Offers appliable, non-new updates in a dialog and records the user's choice. Outside
        /// manual mode it returns without prompting when every offered update is already known. On
        /// acceptance it downloads the chosen new updates; otherwise it ends the run.
        /// </summary>
        private void ShowUpdateListToUser()
        {
            // This step has no status case, so the progress view is hidden and the status cleared
            // before the modal dialog opens.
            SetStepAndStatus(ZenviraLiveUpdateStep.ShowUpdateListToUser);

            var appliableUpdates = _availableUpdateListModel.FilterAppliableNonNewUpdates(_availableUpdates);

            // Do not prompt the user if there are no updates they've not seen before unless manual check
            var anyUnknownUpdates = appliableUpdates.Any(x => !x.IsKnownUpdate);
            // Example: a background run where all offered updates are already known ends here
            // without a dialog.
            if (!IsManualCheckMode && !anyUnknownUpdates)
            {
                _logger.Info("No new or mandatory updates to be chosen in auto mode");
                _delegateHelper.Invoke(UserFinishedChoosingUpdates, false);
                CompleteUpdateCheck();
                return;
            }

            // Recorded before the dialog, so these count as known on the next automatic run even
            // if the user declines.
            _availableUpdateListModel.RememberKnownUpdates(appliableUpdates);

            _logger.Info("Downloading updates complete, letting user choose from list");
            // A fresh list is handed to the dialog's Configure and read afterwards as the
            // selection.
            _selectedUpdates = new List<AvailableUpdate>();
            // A null dialog result counts as declined.
            var appliedUpdates = _appDialogShower.CreateAndShowDialogFor<IZenviraLiveListUpdatesViewModel>(
                (vm) => vm.Configure(appliableUpdates, _selectedUpdates)) == true;

            _logger.InfoFormat("User chose {0}to apply the found updates", appliedUpdates ? "" : "not ");

            // Raised before the download starts, so listeners learn the choice while the run is
            // still active.
            _delegateHelper.Invoke(UserFinishedChoosingUpdates, appliedUpdates);
            if (appliedUpdates)
            {
                // Frees palette data for updates the user did not select before more downloads
                // begin.
                UnloadDataForUnusedUpdates(_selectedUpdates);
                BeginDownloadingUpdates(ZenviraLiveUpdateStep.DownloadNewUpdates);
            }
            else
            {
                CompleteUpdateCheck();
            }
        }

        /// <summary>
        /// Drops downloaded palette data for every update not in the selection; a null selection
        /// treats every update as unused. Existing palettes unload their colours only when no model
        /// context has them selected.
        /// </summary>
        private void UnloadDataForUnusedUpdates(IList<AvailableUpdate> selectedUpdates)
        {
            // No list means nothing was loaded in this run.
            if (_availableUpdates == null)
            {
                return;
            }

            foreach (var update in _availableUpdates)
            {
                if (selectedUpdates == null || !selectedUpdates.Contains(update))
                {
                    update.Palette = null;

                    // We can only unload if no other menu in this app is using it
                    var existingPalette = update.ExistingPalette;
                    if (existingPalette != null && !_modelContextListModel.HasModelContextWithSelectedPalette(existingPalette))
                    {
                        existingPalette.UnloadColors(false);
                    }
                }
            }
        }

        /// <summary>
        /// Starts applying the given updates. The second flag is false in easy-export modes and is
        /// passed on unchanged.
        /// </summary>
        private void ApplyUpdates(IList<AvailableUpdate> selectedUpdates)
        {
            _applyUpdatesBackgroundWorker.Configure(selectedUpdates, !IsEasyExportMode);
            _applyUpdatesBackgroundWorker.BeginRun();
            SetStepAndStatus(ZenviraLiveUpdateStep.ApplyUpdates);
        }

        /// <summary>
        /// Chains to palette changes only when the apply step was not cancelled and applied at
        /// least one update. Otherwise it ends the run.
        /// </summary>
        private void OnApplyUpdatesComplete(IBackgroundWorkerBase worker)
        {
            if (!_applyUpdatesBackgroundWorker.WasCancelled)
            {
                // Applied updates are removed from the list model so they are not offered again.
                _availableUpdateListModel.RemoveAvailableUpdates(_applyUpdatesBackgroundWorker.LastAppliedUpdates);

                if (_applyUpdatesBackgroundWorker.LastAppliedUpdates.Count > 0)
                {
                    // The easy-export flag is passed on to palette changes the same way as for the
                    // apply step.
                    _applyPaletteChangesBackgroundWorker.Configure(
                        _applyUpdatesBackgroundWorker.LastNewPalettes,
                        _applyUpdatesBackgroundWorker.LastUpdatedPalettes
                        , !IsEasyExportMode);
                    _applyPaletteChangesBackgroundWorker.BeginRun();
                    SetStepAndStatus(ZenviraLiveUpdateStep.ApplyPaletteChanges);
                    return;
                }
                // Nothing got applied, so just close
            }
            CompleteUpdateCheck();
        }

        /// <summary>
        /// Ends the run first, then offers workflow auto-run for the new and updated palettes. It
        /// reads them from the apply worker, whose results are still held after
        /// CompleteUpdateCheck.
        /// </summary>
        private void OnApplyPaletteChangesComplete(IBackgroundWorkerBase worker)
        {
            CompleteUpdateCheck();
            if (_appLevelModel.AreWorkflowsAllowed)
            {
                _workflowAutoRunLauncher.ShowWorkflowAutoRunPrompt(_applyUpdatesBackgroundWorker.LastNewPalettes, _applyUpdatesBackgroundWorker.LastUpdatedPalettes);
            }
        }

        /// <summary>
        /// Common exit for every path. Unused data is unloaded while _availableUpdates is still
        /// set, because the unload walks that list. Only then are the lists cleared and the step
        /// set to NotRunning, which hides progress and raises IsRunningChanged.
        /// </summary>
        private void CompleteUpdateCheck()
        {
            UnloadDataForUnusedUpdates(null);
            _availableUpdates = null;
            _selectedUpdates = null;
            SetStepAndStatus(ZenviraLiveUpdateStep.NotRunning);
        }
    }
}

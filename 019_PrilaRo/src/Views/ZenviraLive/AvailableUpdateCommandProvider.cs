using System.Windows.Input;
using PrilaRo.Core;
using PrilaRo.Core.Config;
using PrilaRo.Core.ZenviraLive;
using PrilaRo.Core.UI;
using WelroLio.Core;
using WelroLio.UI.Core;

namespace PrilaRo.Views.ZenviraLive
{
    /// <summary>
    /// Used to provide all the necessary commands available for processing available
    /// updates to PCM via Zenvira Live, or from a cached request/response or HOB file.
    /// </summary>
    public class AvailableUpdateCommandProvider : DisposableBase, IAvailableUpdateCommandProvider
    {
        private readonly ICommandHandler _commandHandler;
        private readonly IZenviraLiveUpdateProcessor _updateProcessor;
        private readonly IApplyUpdatesFromLocalFileLauncher _applyUpdatesFromLocalFileLauncher;
        private readonly IPcmOptionsModel _pcmOptionsModel;
        private readonly IZenviraLiveSignInModel _zenviraLiveSignInModel;
        private ICommand _checkForZenviraLiveUpdatesCommand;
        private ICommand _applyUpdateFromLocalFileCommand;
        private ICommand _applyCachedRequestFilesCommand;

        /// <summary>
        /// Listeners and command registrations are set up here, so the instance is live as soon as
        /// it is constructed. OnDispose undoes only the event subscriptions.
        /// </summary>
        public AvailableUpdateCommandProvider(ICommandHandler commandHandler, IZenviraLiveUpdateProcessor updateProcessor, IApplyUpdatesFromLocalFileLauncher applyUpdatesFromLocalFileLauncher, IPcmOptionsModel pcmOptionsModel, IZenviraLiveSignInModel zenviraLiveSignInModel)
        {
            _commandHandler = commandHandler;
            _updateProcessor = updateProcessor;
            _applyUpdatesFromLocalFileLauncher = applyUpdatesFromLocalFileLauncher;
            _pcmOptionsModel = pcmOptionsModel;
            _zenviraLiveSignInModel = zenviraLiveSignInModel;
            RegisterListeners();
        }

        private void RegisterListeners()
        {
            _zenviraLiveSignInModel.IsSignedInChanged += OnIsSignedInChanged;
            _updateProcessor.IsRunningChanged += OnIsRunningChanged;
            // These two commands are created eagerly because they are registered as global
            // handlers straight away. The cached-response command is created on first access
            // instead.
            _checkForZenviraLiveUpdatesCommand = _commandHandler.CreateCommand(CheckForZenviraLiveUpdates);
            _applyUpdateFromLocalFileCommand = _commandHandler.CreateCommand(ApplyUpdateFromLocalFile, CanApplyUpdateFromLocalFile);

            // Used by PCM main window menu
            _commandHandler.RegisterGlobalCommandHandler(PcmApplicationCommands.CheckForUpdatesCommand, _checkForZenviraLiveUpdatesCommand);
            // The global Apply Updates command is enabled only when CanApplyUpdateFromLocalFile
            // allows it. That means the option must be on and no update processing may be running.
            _commandHandler.RegisterGlobalCommandHandler(PcmApplicationCommands.ApplyUpdatesCommand, _applyUpdateFromLocalFileCommand);
        }

        protected override void OnDispose()
        {
            // Unsubscribing stops the sign-in model and update processor from keeping this
            // provider alive through their event lists.
            _zenviraLiveSignInModel.IsSignedInChanged -= OnIsSignedInChanged;
            _updateProcessor.IsRunningChanged -= OnIsRunningChanged;
        }

        /// <summary>
        /// The public property is passed here, so the refresh targets the global command rather
        /// than the handler created in RegisterListeners.
        /// </summary>
        private void OnIsSignedInChanged()
        {
            // Gets called async (inside Live login), so need to update command state in callback
            _commandHandler.RaiseCanExecuteChanged(CheckForZenviraLiveUpdatesCommand);
        }

        /// <summary>
        /// This is the only place the local-file command's state is refreshed. A change to the
        /// options model alone does not re-query CanExecute.
        /// </summary>
        private void OnIsRunningChanged()
        {
            // Gets called async, so need to update command state in callback
            _commandHandler.RaiseCanExecuteChanged(ApplyUpdateFromLocalFileCommand);
        }
        #region CheckForZenviraLiveUpdates Command

        /// <summary>
        /// Command to call the zenvira live update command, with the return result going
        /// to an event delegate.
        /// </summary>
        public ICommand CheckForZenviraLiveUpdatesCommand
        {
            // This returns the global application command, not the handler created above. Bindings
            // reach the handler through the global registration.
            get { return PcmApplicationCommands.CheckForUpdatesCommand; }
        }

        private void CheckForZenviraLiveUpdates(object arg)
        {
            BeginCheckForUpdates();
        }

        private void BeginCheckForUpdates()
        {
            _updateProcessor.BeginCheckForUpdates(ZenviraLiveUpdateMode.ManualCheck);
        }

        #endregion CheckForZenviraLiveUpdates Command

        #region ApplyUpdateFromLocalFile Command

        /// <summary>
        /// Command to apply an update from a local file.
        /// </summary>
        public ICommand ApplyUpdateFromLocalFileCommand
        {
            get { return PcmApplicationCommands.ApplyUpdatesCommand; }
        }

        private bool CanApplyUpdateFromLocalFile(object arg)
        {
            // Both conditions must hold. While an update check or install is running, applying
            // from a file is blocked.
            return IsApplyUpdateFromLocalFileVisible && !_updateProcessor.IsRunning;
        }

        private void ApplyUpdateFromLocalFile(object arg)
        {
            _applyUpdatesFromLocalFileLauncher.PromptToApplyUpdateFromLocalFile();
        }

        /// <summary>
        /// Determines whether a standalone file apply command should be exposed.
        /// </summary>
        public bool IsApplyUpdateFromLocalFileVisible
        {
            get { return _pcmOptionsModel.CanShowUpdateFromFileOption; }
        }
        #endregion ApplyUpdateFromLocalFile Command

        #region ApplyCachedResponseFiles Command

        /// <summary>
        /// Command to apply cached response files from a Zenvira Live update check.
        /// </summary>
        public ICommand ApplyCachedResponseFilesCommand
        {
            // This command is created once, on first access. It is not registered globally and has
            // no CanExecute, so it is always enabled.
            get { return _applyCachedRequestFilesCommand ?? (_applyCachedRequestFilesCommand = _commandHandler.CreateCommand(ApplyCachedResponseFiles)); }
        }

        private void ApplyCachedResponseFiles(object arg)
        {
            _applyUpdatesFromLocalFileLauncher.PromptToApplyCachedResponseFiles();
        }
        #endregion ApplyCachedResponseFiles Command
    }
}

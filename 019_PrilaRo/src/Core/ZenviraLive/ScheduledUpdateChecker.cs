using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using PrilaRo.Core.Config;
using WelroLio.Core.Config;
using WelroLio.Core.Utility;
using WelroLio.UI.Core;

namespace PrilaRo.Core.ZenviraLive
{
    /// <summary>
    /// ZenviraLIVE checks on a schedule: a Windows scheduled task starts the application with
    /// SilentCheckArgument at the interval of the options (CheckForUpdateHours, none when 0); such
    /// a start only checks, and shows the application when the user chose updates.
    /// </summary>
    [InjectedSingleton]
    public class ScheduledUpdateChecker : IScheduledUpdateChecker
    {
        public const string SilentCheckArgument = "/silentcheck";

        private readonly IZenviraLiveUpdateProcessor _updateProcessor;
        private readonly IPcmOptionsModel _pcmOptionsModel;
        private readonly IAppLevelModel _appLevelModel;
        private readonly IProcessUtility _processUtility;
        private readonly IDispatcherWrapper _dispatcherWrapper;
        private readonly ILogger _logger;
        private Action<bool> _checkCompletedCallback;

        public ScheduledUpdateChecker(IZenviraLiveUpdateProcessor updateProcessor, IPcmOptionsModel pcmOptionsModel,
            IAppLevelModel appLevelModel, IProcessUtility processUtility, IDispatcherWrapper dispatcherWrapper, ILogger logger)
        {
            _updateProcessor = updateProcessor;
            _pcmOptionsModel = pcmOptionsModel;
            _appLevelModel = appLevelModel;
            _processUtility = processUtility;
            _dispatcherWrapper = dispatcherWrapper;
            _logger = logger;
        }

        public bool WasSilentCheckRequested
        {
            get
            {
                return Environment.GetCommandLineArgs().Skip(1)
                    .Any(argument => string.Equals(argument, SilentCheckArgument, StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>
        /// Runs a scheduled ZenviraLIVE check; the callback gets true when the user chose updates,
        /// false when there were none to choose or the check could not start.
        /// </summary>
        public void BeginChecking(Action<bool> checkCompletedCallback)
        {
            _checkCompletedCallback = checkCompletedCallback;
            _updateProcessor.UserFinishedChoosingUpdates += OnUserFinishedChoosingUpdates;
            _updateProcessor.BeginCheckForUpdates(ZenviraLiveUpdateMode.ScheduledCheck);
            if (!_updateProcessor.IsRunning && _checkCompletedCallback != null)
            {
                OnUserFinishedChoosingUpdates(false);
            }
        }

        private void OnUserFinishedChoosingUpdates(bool userChoseUpdates)
        {
            _updateProcessor.UserFinishedChoosingUpdates -= OnUserFinishedChoosingUpdates;
            Action<bool> callback = _checkCompletedCallback;
            _checkCompletedCallback = null;
            callback(userChoseUpdates);
        }

        /// <summary>
        /// Sets the scheduled task (schtasks) to the interval of the options, on a worker thread.
        /// </summary>
        public void BeginCheckAndScheduleUpdateTask()
        {
            _dispatcherWrapper.BeginRunOnNonMainThread(ScheduleUpdateTask);
        }

        private void ScheduleUpdateTask()
        {
            string taskName = string.Format("{0} ZenviraLIVE check", _appLevelModel.Title);
            int hours = _pcmOptionsModel.CheckForUpdateHours;
            string arguments;
            if (hours == 0)
            {
                arguments = string.Format("/Delete /F /TN \"{0}\"", taskName);
            }
            else
            {
                string schedule = hours < 24 ? string.Format("/SC HOURLY /MO {0}", hours) : string.Format("/SC DAILY /MO {0}", hours / 24);
                string command = string.Format("\\\"{0}\\\" {1}", Assembly.GetEntryAssembly().Location, SilentCheckArgument);
                arguments = string.Format("/Create /F /TN \"{0}\" /TR \"{1}\" {2}", taskName, command, schedule);
            }

            try
            {
                int exitCode = _processUtility.ExecProcessRedirectOutput(
                    Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "schtasks.exe"), arguments);
                _logger.InfoFormat("Scheduled ZenviraLIVE check ({0} hours): schtasks ended with {1}", hours, exitCode);
            }
            catch (Win32Exception exc)
            {
                // No task scheduler on this system.
                _logger.ErrorFormat("Could not schedule the ZenviraLIVE check: {0}", exc.Message);
            }
        }
    }
}

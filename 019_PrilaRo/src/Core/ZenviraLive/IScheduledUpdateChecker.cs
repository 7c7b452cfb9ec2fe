using System;

namespace PrilaRo.Core.ZenviraLive
{
    /// <summary>
    /// Checks for updates on a schedule. WasSilentCheckRequested marks a startup check.
    /// </summary>
    public interface IScheduledUpdateChecker
    {
        /// <summary>
        /// returns true if we were spawned in the background on startup.
        /// This is used so that we don't show error messages.
        /// </summary>
        bool WasSilentCheckRequested { get; }

        /// <summary>
        /// The callback receives a bool result when the check is done.
        /// </summary>
        void BeginChecking(Action<Boolean> checkCompletedCallback);

        /// <summary>
        /// Used by a background process - triggers a background worker that checks
        /// for available updates on its own thread and if there are any, it generates
        /// a ScheduledUpdateTask
        /// </summary>
        void BeginCheckAndScheduleUpdateTask();
    }
}

using System;
using System.Collections.Generic;

namespace PrilaRo.Core.ZenviraLive
{
    /// <summary>
    /// Runs the update check and download steps. IsRunningChanged is raised when IsRunning changes.
    /// </summary>
    public interface IZenviraLiveUpdateProcessor
    {
        event Action IsRunningChanged;

        /// <summary>
        /// The bool argument reports the result of the user's choice.
        /// </summary>
        event Action<Boolean> UserFinishedChoosingUpdates;

        /// <summary>
        /// Check for updates will notify the update processor to look for new updates available
        /// from the update service.
        /// </summary>
        /// <param name="updateMode"></param>
        void BeginCheckForUpdates(ZenviraLiveUpdateMode updateMode);

        /// <summary>
        /// When [UpdateMode]-type updates have been found the user will see a dialog box with a list of 
        /// available updates.  After they have selected the ones they want to update PCM will call
        /// this with the resulting list.
        /// </summary>
        /// <param name="updateMode"></param>
        /// <param name="updatesToDownload"></param>
        void BeginDownloadsForMode( ZenviraLiveUpdateMode updateMode, IList<AvailableUpdate> updatesToDownload );
        
        /// <summary>
        /// True if the processor is working on a task.
        /// </summary>
        bool IsRunning { get; }
    }
}

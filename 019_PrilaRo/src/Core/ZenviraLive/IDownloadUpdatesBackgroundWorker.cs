/*
 * Declares a background worker that takes updates in Configure and exposes them as
 * UpdatesToDownload.
 */
using System.Collections.Generic;
using WelroLio.Core.TaskProcessing;
using WelroLio.Core.ColorObjects;

namespace PrilaRo.Core.ZenviraLive
{
    public interface IDownloadUpdatesBackgroundWorker : IBackgroundWorkerBase
    {
        void Configure( IList<AvailableUpdate> updatesToDownload );
        IList<AvailableUpdate> UpdatesToDownload { get; }
    }
}

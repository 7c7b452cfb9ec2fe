/*
 * Declares a background worker that is given updates through Configure and exposes them afterwards
 * as ProcessedUpdates.
 */
using System.Collections.Generic;
using WelroLio.Core.TaskProcessing;
namespace PrilaRo.Core.ZenviraLive
{
    public interface IApplyExpirationsBackgroundWorker : IBackgroundWorkerBase
    {
        void                    Configure( IList<AvailableUpdate> updatesToProcess );
        IList<AvailableUpdate>  ProcessedUpdates { get; }
    }
}

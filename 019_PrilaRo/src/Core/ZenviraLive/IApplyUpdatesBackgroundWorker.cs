/*
 * Declares a background worker configured with updates to apply and a launch-action flag.
 * Afterwards it exposes the applied updates and the resulting new and updated palettes.
 */
using System.Collections.Generic;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.TaskProcessing;

namespace PrilaRo.Core.ZenviraLive
{
    public interface IApplyUpdatesBackgroundWorker : IBackgroundWorkerBase
    {
        void Configure( IList<AvailableUpdate> updatesToApply, bool shouldCreateLaunchAction );
        IList<AvailableUpdate> LastAppliedUpdates { get; }
        IList<IPalette> LastNewPalettes { get; }
        IList<IPalette> LastUpdatedPalettes { get; }
    }
}

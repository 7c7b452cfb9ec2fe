/*
 * Declares a background worker configured with new and updated palette lists, plus a flag for
 * creating a launch action.
 */
using System.Collections.Generic;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.TaskProcessing;

namespace PrilaRo.Core.ZenviraLive
{
    public interface IApplyPaletteChangesBackgroundWorker : IBackgroundWorkerBase
    {
        void Configure(
            IList<IPalette> newPalettes,
            IList<IPalette> updatedPalettes,
            bool shouldCreateLaunchAction );
    }
}

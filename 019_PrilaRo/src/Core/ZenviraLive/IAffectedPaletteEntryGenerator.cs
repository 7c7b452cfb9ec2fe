/*
 * Declares builders of AffectedPaletteEntry lists. One builds from many updated palettes; the
 * other pairs an updated palette with its target for previews. Both take a model context.
 */
using System.Collections.Generic;
using WelroLio.Core.Models;
using WelroLio.Core.ColorObjects;

namespace PrilaRo.Core.ZenviraLive
{
    public interface IAffectedPaletteEntryGenerator
    {
        IList<AffectedPaletteEntry>     BuildFromUpdatedPalettes(
            IList<IPalette> updatedPalettes, IModelContext modelContext );

        IList<AffectedPaletteEntry>     BuildForUpdatePreviews(
            IPalette updatedPalette, IPalette targetPalette, IModelContext modelContext );
    }
}

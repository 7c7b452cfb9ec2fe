using System.Collections.Generic;

namespace PrilaRo.Core.ZenviraLive
{
    /// <summary>
    /// Applies AffectedPaletteEntry instances to palettes in the user library.  This is purely PCM functionality
    /// that is concerned with hows to simply take the AffectedPaletteEntry record and mutate user palettes.  It doesn't
    /// know anything about ZenviraLive.
    /// </summary>
    public interface IApplyPaletteChangesUtility
    {
        /// <summary>
        /// Returns a bool and also reports through out parameters whether the target palette was
        /// deleted and whether colors were added.
        /// </summary>
        bool    ProcessPaletteEntry( AffectedPaletteEntry affectedPaletteEntry, 
            out bool targetPaletteWasDeleted, out bool colorsWereAdded );

        /// <summary>
        /// Returns nothing, so a caller that needs the result for each entry uses
        /// ProcessPaletteEntry.
        /// </summary>
        void    ProcessPaletteEntries( IList<AffectedPaletteEntry> affectedPaletteEntries );
    }
}

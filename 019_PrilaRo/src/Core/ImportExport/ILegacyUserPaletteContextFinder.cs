using System;
using WelroLio.Core.ColorObjects;

namespace PrilaRo.Core.ImportExport
{
    public interface ILegacyUserPaletteContextFinder
    {
        /// <summary>
        /// The two strings carry the status text as a pair for a listener to show.
        /// </summary>
        event Action<string, string>        SettingContextStatusMessageChanged;
        /// <summary>
        /// Raised after the context search for user palettes is done.
        /// </summary>
        event Action                        SettingContextFinished;

        /*
         * Called on startup - spawns backgrounds workers to associated context info with
         * each palette -- bail if PCM has never shipped with zenvira content
         */
        void                    SetContextsForUserPalettes( );
        
        /// <summary>
        /// Works on the one palette given, not on the whole library as the startup call does.
        /// </summary>
        void LoadUserColorsAndFindContextForPalette( IPalette userPalette );
    }
}

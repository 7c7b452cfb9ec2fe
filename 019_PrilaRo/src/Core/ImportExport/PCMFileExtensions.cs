using WelroLio.Core;
using WelroLio.Core.TaskProcessing;

namespace PrilaRo.Core.ImportExport
{
    /// <summary>
    /// File extensions the tool reads and writes. The value includes the leading dot.
    /// </summary>
    public static class PCMFileExtensions
    {
        /// <summary>
        /// extension for AlraLio Fan Deck files (*.deck)
        /// </summary>
        public const string FanDeckExtension = ".deck";
    }
}

/*
 * Declares writing a palette to a text file, with a settable delimiter and a boolean result from
 * each write.
 */
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ImportExport;

namespace FileBasePlugin.Core.Utility
{
    public interface ITextPaletteConverter
    {
        string Delimiter { get; set; }

        bool WritePaletteToFile(IPalette palette, string filePath, IPaletteExportSettings exportSettings);
    }
}

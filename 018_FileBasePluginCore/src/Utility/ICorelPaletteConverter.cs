/*
 * Declares two-way conversion between palettes and files: reading takes a path plus caller-chosen
 * origin and type, and writing takes export settings and a target path.
 */
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ImportExport;

namespace FileBasePlugin.Core.Utility
{
    public interface ICorelPaletteConverter
    {
        IPalette ConvertFromFile(string filePath, PaletteOrigins paletteOrigin, PaletteTypes paletteType);

        void ConvertToFile(IPalette palette, IPaletteExportSettings exportSettings, string filePath);
    }
}

/*
 * Reads palettes from a file and library, and writes one palette.
 */
namespace AlraLio.Utility.CxF2
{
    public interface ICxfPaletteBuilder
    {
        CxfPalette[] Read(string fileName, string libraryName);
        void Write(CxfPalette cxfPalette, string fileName);
    }
}

/*
 * Contract for exporting a whole palette as a style-guide file into a target directory.
 */
using WelroLio.Core.ColorObjects;

namespace PrilaRo.Core.Pdf
{
	public interface IStyleGuideGenerator
	{
		void ExportPaletteToStyleGuideFile(IPalette palette, string targetDirPath);
	}
}

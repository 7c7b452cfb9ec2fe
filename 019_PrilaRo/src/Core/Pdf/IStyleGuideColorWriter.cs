/*
 * Contract for writing one color to a PDF file path, with a skipLab switch.
 */
using WelroLio.Core.ColorObjects;

namespace PrilaRo.Core.Pdf
{
	public interface IStyleGuideColorWriter
	{
		void WriteColorToPdf(IColor color, string filePath, bool skipLab);
	}
}

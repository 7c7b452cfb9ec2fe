/*
 * Filters lists of received file references, adds one file while reporting its first added
 * palette, and cleans up after a failed download.
 */
using System.Collections.Generic;
using WelroLio.Core.ColorObjects;

namespace PrilaRo.Core.Social
{
	public interface ISocialPaletteListHelper
	{
		IList<ISocialFileReference> FilterExistingReceivedFiles(IList<ISocialFileReference> files);
		bool AddFileToReceivedList(ISocialFileReference file, out IPalette firstAddedPalette);
		void CleanUpAfterFailedDownload(ISocialFileReference file);
	}
}

/*
 * Activity item that starts uploading a file under a settable name, with settable settings for
 * deleting a palette after the upload.
 */
using WelroLio.Core.ColorObjects;
using WelroLio.UI.Views;

namespace PrilaRo.Core.Social
{
	public interface ISocialFileUploadActivityItem : IActivityItem
	{
		string FilePath { get; set; }
		string UploadName { get; set; }
		bool ShouldDeletePaletteAfterUpload { get; set; }
		IPalette PaletteToDeleteAfterUpload { get; set; }
		void BeginUpload();
	}
}

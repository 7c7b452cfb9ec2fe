/*
 * Activity item that carries one shared file reference and starts its download.
 */
using WelroLio.UI.Views;

namespace PrilaRo.Core.Social
{
	public interface ISocialFileDownloadActivityItem : IActivityItem
	{
		ISocialFileReference FileReference { get; }

		void BeginDownload();
	}
}

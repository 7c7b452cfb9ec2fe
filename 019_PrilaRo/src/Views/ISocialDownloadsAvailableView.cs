using WelroLio.UI.Views;

namespace PrilaRo.Views
{
    /// <summary>
    /// Window listing the files available to download from the social bridge.
    /// </summary>
    public interface ISocialDownloadsAvailableView : IModelReferencingWindow
    {
    }
}

using WelroLio.UI.Views;

namespace PrilaRo.Views
{
    /// <summary>
    /// Window that shows a "blocking" progress during prolonged operations.
    /// </summary>
    public interface ILegacyContextProgressView : IModelReferencingWindow
    {
        /// <summary>
        /// Gets or sets a value indicating whether closing the window should be cancelled.
        /// </summary>
        bool ShouldCancelClose { get; set; }
    }
}

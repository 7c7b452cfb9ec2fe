using WelroLio.UI.Views;

namespace PrilaRo.Views.EasyExport
{
    /// <summary>
    /// view of the easy export progress.
    /// </summary>
    public interface IEasyExportProgressView : IModelReferencingWindow
    {
        /// <summary>
        /// Gets the activity list view.
        /// </summary>
        IActivityListView ActivityListView { get; }

        /// <summary>
        /// Gets or sets a value indicating whether to disable close 
        /// </summary>
        bool DisableClose { get; set; }
    }
}

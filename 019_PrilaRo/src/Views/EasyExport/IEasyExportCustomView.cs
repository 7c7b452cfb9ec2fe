using System;
using WelroLio.UI.Views;

namespace PrilaRo.Views.EasyExport
{
    /// <summary>
    /// View for adding a custom search path for the selected plugin
    /// </summary>
    public interface IEasyExportCustomView : IModelReferencingWindow
    {
        /// <summary>
        /// Raised when the selected app changes.
        /// </summary>
        event Action AppSelectionChanged;
    }
}

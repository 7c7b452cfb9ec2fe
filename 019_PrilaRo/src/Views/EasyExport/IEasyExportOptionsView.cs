using WelroLio.UI.Views;
using System;
using System.Collections.Generic;

namespace PrilaRo.Views.EasyExport
{
    /// <summary>
    /// View for the EasyExport options page
    /// </summary>
    public interface IEasyExportOptionsView : IModelReferencingWindow
    {
        /// <summary>
        /// Raised with the fan deck items whose selection was toggled.
        /// </summary>
        event Action<List<PaletteWithUpdateItem>> ToggledItemSelection;
    }
}

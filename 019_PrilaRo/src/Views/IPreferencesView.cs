using System;
using WelroLio.UI.Core;
using WelroLio.UI.Models;

namespace PrilaRo.Views
{
    /// <summary>
    /// View for the preferences.
    /// </summary>
    public interface IPreferencesView : IModelReferencingView, IWindow
    {
        /// <summary>
        /// Raised when the tolerance list is double clicked.
        /// </summary>
        event Action ToleranceListDoubleClicked;

        /// <summary>
        /// Selects the Export tab.
        /// </summary>
        void SelectExportTab();
    }
}

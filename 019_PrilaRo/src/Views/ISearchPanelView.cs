using WelroLio.UI.Models;

namespace PrilaRo.Views
{
    /// <summary>
    /// View for the search panel.
    /// </summary>
    public interface ISearchPanelView : IModelReferencingView
    {
        /// <summary>
        /// Completes the current search.
        /// </summary>
        void CompleteSearch();

        /// <summary>
        /// Resets the search.
        /// </summary>
        void ResetSearch();

        /// <summary>
        /// Sets the keyboard focus to the search field.
        /// </summary>
        void SetFocusToSearch();
    }
}

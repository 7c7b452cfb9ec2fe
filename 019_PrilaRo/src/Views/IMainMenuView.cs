using System.Windows;
using WelroLio.UI.Views;

namespace PrilaRo.Views
{
    /// <summary>
    /// View for the main menu.
    /// </summary>
    public interface IMainMenuView : IModelReferencingControl
    {
        /// <summary>
        /// Gets the window hosting the menu.
        /// </summary>
        Window Window { get; }
    }
}

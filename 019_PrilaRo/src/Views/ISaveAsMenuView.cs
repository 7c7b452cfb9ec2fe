using System.Windows;
using WelroLio.UI.Views;

namespace PrilaRo.Views
{
    /// <summary>
    /// Menu item view for saving a palette.
    /// </summary>
    public interface ISaveAsMenuView : IModelReferencingMenuItem
    {
        /// <summary>
        /// Gets the window hosting the menu item.
        /// </summary>
        Window Window { get; }
    }
}

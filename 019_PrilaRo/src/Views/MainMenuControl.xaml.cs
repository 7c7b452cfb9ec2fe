/*
 * Code-behind for the main menu; it loads its XAML and exposes the window that hosts it.
 */
using System.Windows;
using WelroLio.UI.Views;

namespace PrilaRo.Views
{
    public partial class MainMenuControl : ModelReferencingControlBase, IMainMenuView
    {
        public MainMenuControl()
        {
            InitializeComponent();
        }

        public Window Window
        {
            // Window.GetWindow returns null while the control is not inside a window.
            get { return Window.GetWindow(this); }
        }
    }
}

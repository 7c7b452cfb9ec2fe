/*
 * Code-behind for the lighting menu; it loads its XAML, then has the injection container build the
 * matching view model with this control as its view.
 */
using System.Windows;
using WelroLio.Core.Config;
using WelroLio.UI.Views;

namespace PrilaRo.Views
{
    public partial class LightingMenuControl : ModelReferencingMenuItemBase, ILightingMenuView
    {
        public LightingMenuControl()
        {
            InitializeComponent();

            InjectionContainerHolder.GetInstance<ILightingMenuViewModel, ILightingMenuView>(this);
        }
    }
}

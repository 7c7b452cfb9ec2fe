/*
 * Menu control for easy export. It exposes a LaunchOrigin dependency property that defaults to
 * Welcome, and on construction it asks the injection container for its view model, passing itself
 * as the view.
 */
using System.Windows;
using PrilaRo.Properties;
using PrilaRo.Views.EasyExport;
using WelroLio.Core.Config;
using WelroLio.UI.Views;

namespace PrilaRo.Views
{
    /// <summary>
    /// Interaction logic for EasyExportMenuControl.xaml
    /// </summary>
    public partial class EasyExportMenuControl : ModelReferencingMenuItemBase, IEasyExportMenuView
    {
        /// <summary>
        /// Registered as a dependency property so markup can set or bind the origin; the view model
        /// reads it through the view's LaunchOrigin.
        /// </summary>
        public static readonly DependencyProperty LaunchOriginProperty =
            DependencyProperty.Register("LaunchOrigin", typeof(EasyExportLaunchOrigin), typeof(EasyExportMenuControl),
                                        new PropertyMetadata(EasyExportLaunchOrigin.Welcome));

        public EasyExportMenuControl()
        {
            InitializeComponent();
            InjectionContainerHolder.GetInstance<IEasyExportMenuViewModel, IEasyExportMenuView>(this);
        }

        public EasyExportLaunchOrigin LaunchOrigin
        {
            get { return (EasyExportLaunchOrigin)GetValue(LaunchOriginProperty); }
            set { SetValue(LaunchOriginProperty, value); }
        }
    }
}

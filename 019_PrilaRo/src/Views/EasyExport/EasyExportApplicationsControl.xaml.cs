using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using WelroLio.Core.Config;
using WelroLio.Core.Utility;
using WelroLio.UI.Views;

namespace PrilaRo.Views.EasyExport
{
    /// <summary>
    /// Interaction logic for EasyExportApplicationsControl.xaml: the applications Easy Export
    /// exports to, each with a check box, and the buttons to add or remove custom export folders.
    /// </summary>
    public partial class EasyExportApplicationsControl : ModelReferencingControlBase, IEasyExportApplicationsView
    {
        /// <summary>
        /// False lists every application; true only those that take custom export folders.
        /// </summary>
        public static readonly DependencyProperty ShowOnlyCustomPathPluginsProperty =
            DependencyProperty.Register("ShowOnlyCustomPathPlugins", typeof(bool), typeof(EasyExportApplicationsControl),
                                        new PropertyMetadata(false, OnShowOnlyCustomPathPluginsChanged));

        private readonly IDelegateHelper _delegateHelper;

        public event Action AppSelectionChanged;

        public event Action<List<PluginWrapper>> ToggledAppSelection;

        public EasyExportApplicationsControl()
        {
            InitializeComponent();
            _delegateHelper = InjectionContainerHolder.GetInstance<IDelegateHelper>();

            // The view model is resolved with this control passed in as its view, since XAML
            // cannot pass constructor arguments.
            InjectionContainerHolder.GetInstance<IEasyExportApplicationsViewModel, IEasyExportApplicationsView>(this);
        }

        public bool ShowOnlyCustomPathPlugins
        {
            get { return (bool)GetValue(ShowOnlyCustomPathPluginsProperty); }
            set { SetValue(ShowOnlyCustomPathPluginsProperty, value); }
        }

        public IList SelectedItems
        {
            get { return appList.SelectedItems; }
        }

        /// <summary>
        /// The host sets the filter after the list was bound, so the list reads its items again.
        /// </summary>
        private static void OnShowOnlyCustomPathPluginsChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            BindingExpression itemsBinding = BindingOperations.GetBindingExpression(((EasyExportApplicationsControl)sender).appList, ItemsControl.ItemsSourceProperty);
            if (itemsBinding != null)
            {
                itemsBinding.UpdateTarget();
            }
        }

        private void OnAppListSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _delegateHelper.Invoke(AppSelectionChanged);
        }

        private void OnAppListPreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                // Space toggles every selected application at once.
                List<PluginWrapper> selectedApps = appList.SelectedItems.OfType<PluginWrapper>().ToList();
                _delegateHelper.Invoke(ToggledAppSelection, selectedApps);
                e.Handled = true;
            }
        }

        private void OnAppListPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space key-down is swallowed so the list does not toggle the focused check box itself;
            // the toggle happens on key-up instead.
            if (e.Key == Key.Space)
            {
                e.Handled = true;
            }
        }
    }
}

/*
 * Hosts the custom export dialog and turns the list's SelectionChanged into the parameterless
 * AppSelectionChanged event that EasyExportCustomViewModel subscribes to. The delegate helper is
 * fetched from the injection container before InitializeComponent.
 */
using System;
using System.Windows.Controls;
using WelroLio.Core;
using WelroLio.Core.Config;
using WelroLio.Core.Utility;
using WelroLio.UI.Views;

namespace PrilaRo.Views.EasyExport
{
  /// <summary>
  /// Interaction logic for EasyExportCustomWindow.xaml
  /// </summary>
  public partial class EasyExportCustomWindow : ModelReferencingWindowBase, IEasyExportCustomView
  {
    protected readonly IDelegateHelper _delegateHelper;

    public EasyExportCustomWindow()
    {
        _delegateHelper = InjectionContainerHolder.GetInstance<IDelegateHelper>();
        InitializeComponent();
    }
    
    public event Action AppSelectionChanged;

    private void OnAppSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // The event is raised through the delegate helper rather than invoked directly.
      _delegateHelper.Invoke(AppSelectionChanged);
    }
 }
}

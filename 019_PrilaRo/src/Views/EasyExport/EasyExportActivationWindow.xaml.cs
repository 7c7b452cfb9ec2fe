using WelroLio.UI.Views;

namespace PrilaRo.Views.EasyExport
{
    /// <summary>
    /// Interaction logic for EasyExportActivationWindow.xaml
    /// </summary>
    public partial class EasyExportActivationWindow : ModelReferencingWindowBase, IEasyExportActivationView
    {
        public EasyExportActivationWindow()
        {
            InitializeComponent();
        }
    }
}

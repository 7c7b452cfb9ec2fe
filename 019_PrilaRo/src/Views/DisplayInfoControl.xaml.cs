/*
 * Code-behind for the display info view: it builds the XAML-defined UI and exposes its
 * DataContext, cast to IDisplayInfoViewModel, as TypedModel.
 */
namespace PrilaRo.Views
{
    using WelroLio.UI.Views;

    /// <summary>
    /// Interaction logic for DisplayInfoControl.xaml
    /// </summary>
    public partial class DisplayInfoControl : ModelReferencingControlBase, IDisplayInfoView
    {
        public DisplayInfoControl()
        {
            InitializeComponent();
        }

        public IDisplayInfoViewModel TypedModel => (IDisplayInfoViewModel) DataContext;
    }

}

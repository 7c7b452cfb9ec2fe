/*
 * Code-behind for the fan deck type selection view; it only loads XAML.
 */
using WelroLio.UI.Views;

namespace PrilaRo.Views
{
    public partial class FanDeckTypeSelectionControl : ModelReferencingControlBase, IFanDeckTypeSelectionView
    {
        public FanDeckTypeSelectionControl()
        {
            InitializeComponent();
        }
    }
}

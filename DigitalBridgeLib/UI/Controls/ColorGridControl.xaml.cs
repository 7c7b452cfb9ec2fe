using WelroLio.Core.Config;
using WelroLio.UI.Views;

namespace WelroLio.UI.Controls
{
    /// <summary>
    /// The colour grid: a row of swatches per page of the palette.
    /// </summary>
    [ImplementsInjectionInterface(typeof(IColorGridView))]
    public partial class ColorGridControl : ModelReferencingControlBase, IColorGridView
    {
        public ColorGridControl()
        {
            InitializeComponent();
        }
    }
}

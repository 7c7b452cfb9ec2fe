using WelroLio.Core.Config;
using WelroLio.UI.Views;

namespace WelroLio.UI.Controls
{
    /// <summary>
    /// The colour edit grid: a row per colour with its swatch, editable name and values.
    /// </summary>
    [ImplementsInjectionInterface(typeof(IColorGridEditView))]
    public partial class ColorGridEditControl : ModelReferencingControlBase, IColorGridEditView
    {
        public ColorGridEditControl()
        {
            InitializeComponent();
        }
    }
}

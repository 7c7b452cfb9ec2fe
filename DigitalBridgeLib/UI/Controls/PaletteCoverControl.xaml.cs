using WelroLio.Core.Config;
using WelroLio.UI.Views;

namespace WelroLio.UI.Controls
{
    /// <summary>
    /// The palette cover: picture, name, description and colour count.
    /// </summary>
    [ImplementsInjectionInterface(typeof(IPaletteCoverView))]
    public partial class PaletteCoverControl : ModelReferencingControlBase, IPaletteCoverView
    {
        public PaletteCoverControl()
        {
            InitializeComponent();
        }
    }
}

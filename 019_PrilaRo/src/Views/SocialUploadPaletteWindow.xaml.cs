using WelroLio.UI.Views;

namespace PrilaRo.Views
{
    public partial class SocialUploadPaletteWindow : ModelReferencingWindowBase, ISocialUploadPaletteView
    {
        public SocialUploadPaletteWindow()
        {
            InitializeComponent();
        }
    }
}

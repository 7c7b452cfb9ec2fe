using WelroLio.UI.Views;

namespace PrilaRo.Views
{
    public partial class SocialDownloadsAvailableWindow : ModelReferencingWindowBase, ISocialDownloadsAvailableView
    {
        public SocialDownloadsAvailableWindow()
        {
            InitializeComponent();
        }
    }
}

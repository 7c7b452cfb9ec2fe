namespace WelroLio.UI.Views
{
    /// <summary>
    /// The create-palette dialog.
    /// </summary>
    public partial class CreatePaletteView : ICreatePaletteView
    {
        public CreatePaletteView()
        {
            InitializeComponent();
        }
    }
}

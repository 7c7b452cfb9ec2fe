namespace WelroLio.UI.Views
{
    /// <summary>
    /// The palette export options dialog.
    /// </summary>
    public partial class PaletteExportOptionsView : IPaletteExportOptionsView
    {
        public PaletteExportOptionsView()
        {
            InitializeComponent();
        }
    }
}

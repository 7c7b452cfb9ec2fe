namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// scalable picture box showing the solid image
    /// </summary>
    public partial class PctrbxSolid : ScalablePictureBox
    {
        /// <summary>
        /// constructor
        /// </summary>
        public PctrbxSolid()
        {
            // Loads the embedded image and the 72 by 63 default size from designer code.
            InitializeComponent();
        }
    }
}

using System.Windows.Forms;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// Summary description for BtnKeyBoardDownArrow.
    /// </summary>
    public class BtnKeyBoardDownArrow : ScalableButton
    {
        /// <summary>
        /// Initialize the component
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BtnKeyBoardDownArrow));
            this.m_pictureboxActive.Anchor = AnchorStyles.None;
            this.m_pictureboxActive.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxActive.Image")));
            this.m_pictureboxActive.Location = new System.Drawing.Point(337, 21);
            this.m_pictureboxActive.Name = "m_pictureboxActive";
            this.m_pictureboxActive.Size = new System.Drawing.Size(62, 63);

            this.m_pictureboxInactive.Anchor = AnchorStyles.None;
            this.m_pictureboxInactive.Location = new System.Drawing.Point(178, 21);
            this.m_pictureboxInactive.Name = "m_pictureboxInactive";
            this.m_pictureboxInactive.Size = new System.Drawing.Size(62, 63);

            this.m_pictureboxSelected.Anchor = AnchorStyles.None;
            this.m_pictureboxSelected.Location = new System.Drawing.Point(17, 17);
            this.m_pictureboxSelected.Name = "m_pictureboxSelected";
            this.m_pictureboxSelected.Size = new System.Drawing.Size(62, 63);
            this.Size = new System.Drawing.Size(62, 63);
        }

        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        public BtnKeyBoardDownArrow()
        {
            // Setup the component.
            InitializeComponent();
            // Intialize the member variables.
            Init();
        }
        #endregion Constructors
    }
}

namespace AlraLio.UI.Scalable.Control
{
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class BtnPaperSmall : ScalableButton
    {
        public BtnPaperSmall()
        {
            this.InitializeComponent();
            this.Init();
        }

        /// <summary>
        /// The button and all three state images are 72 by 63.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager manager = new ResourceManager(typeof(BtnPaperSmall));
            this.m_pictureboxActive.Anchor = AnchorStyles.None;
            this.m_pictureboxActive.Image = (Image) manager.GetObject("m_pictureboxActive.Image");
            this.m_pictureboxActive.Location = new Point(0x151, 0x11);
            this.m_pictureboxActive.Name = "m_pictureboxActive";
            this.m_pictureboxActive.Size = new Size(0x48, 0x3f);
            this.m_pictureboxInactive.Anchor = AnchorStyles.None;
            this.m_pictureboxInactive.Image = (Image) manager.GetObject("m_pictureboxInactive.Image");
            this.m_pictureboxInactive.Location = new Point(0xb2, 0x11);
            this.m_pictureboxInactive.Name = "m_pictureboxInactive";
            this.m_pictureboxInactive.Size = new Size(0x48, 0x3f);
            this.m_pictureboxSelected.Anchor = AnchorStyles.None;
            this.m_pictureboxSelected.Image = (Image) manager.GetObject("m_pictureboxSelected.Image");
            this.m_pictureboxSelected.Location = new Point(0x11, 0x11);
            this.m_pictureboxSelected.Name = "m_pictureboxSelected";
            this.m_pictureboxSelected.Size = new Size(0x48, 0x3f);
            base.Size = new Size(0x48, 0x3f);
        }
    }
}

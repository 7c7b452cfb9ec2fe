using System.Drawing;
using System.Windows.Forms;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// Summary description for BtnKeyGreen.
    /// </summary>
    public class BtnKeyGreen : ScalableButton
    {
        /// <summary>
        /// This method is the designer generated init method
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BtnKeyGreen));

            // 
            // m_pictureboxActive
            // 
            this.m_pictureboxActive.Image = ((Image)(resources.GetObject("m_pictureboxActive.Image")));
            this.m_pictureboxActive.Location = new System.Drawing.Point(337, 17);
            this.m_pictureboxActive.Name = "m_pictureboxActive";
            // 
            // m_pictureboxInactive
            // 
            this.m_pictureboxInactive.Location = new System.Drawing.Point(178, 17);
            this.m_pictureboxInactive.Name = "m_pictureboxInactive";
            // 
            // m_pictureboxSelected
            // 
            this.m_pictureboxSelected.Location = new System.Drawing.Point(17, 17);
            this.m_pictureboxSelected.Name = "m_pictureboxSelected";
        }

        /// <summary>
        /// This method is the default constructor
        /// </summary>
		public BtnKeyGreen()
		{
            // InitializeComponent must come first so Init sees the loaded images and positions.
            InitializeComponent();
            Init();
        }
	
	}
}

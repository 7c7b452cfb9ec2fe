/*
 * Shows a small transparent logo image, 20 by 20, from resources.
 */
namespace AlraLio.UI
{
	public class XRGALogoSmall : AlraLio.UI.Scalable.Control.ScalablePictureBox
	{
		public XRGALogoSmall()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XRGALogoSmall));
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// XRGALogoSmall
			// 
			this.BackColor = System.Drawing.Color.Transparent;
			this.Image = ((System.Drawing.Image)(resources.GetObject("$this.Image")));
			this.Size = new System.Drawing.Size(20, 20);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
	}
}

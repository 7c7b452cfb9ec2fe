/*
 * Button subclass that loads its active, inactive and selected images from resources.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AlraLio.UI.Scalable.Control
{
	public class BtnSpot : ScalableButton
	{
		public BtnSpot()
			: base() {
			InitializeComponent();
			Init();
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BtnSpot));
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxActive)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxInactive)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxSelected)).BeginInit();
			this.SuspendLayout();
			// 
			// m_pictureboxActive
			// 
			this.m_pictureboxActive.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxActive.Image")));
			this.m_pictureboxActive.InitialImage = null;
			// 
			// m_pictureboxInactive
			// 
			this.m_pictureboxInactive.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxInactive.Image")));
			// 
			// m_pictureboxSelected
			// 
			this.m_pictureboxSelected.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxSelected.Image")));
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxActive)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxInactive)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxSelected)).EndInit();
			this.ResumeLayout(false);
		}
	}
}

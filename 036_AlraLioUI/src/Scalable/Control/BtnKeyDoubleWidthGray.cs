/*
 * Scalable double-width key button, 136 by 64, taking its active, inactive and selected images
 * from its own resources.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace AlraLio.UI.Scalable.Control
{
	/// <summary>
	/// Button Key Double Width
	/// </summary>
	public class BtnKeyDoubleWidthGray : ScalableButton
	{
		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BtnKeyDoubleWidthGray));
			this.m_pictureboxActive.Anchor = AnchorStyles.None;
			this.m_pictureboxActive.Image = ((Image)(resources.GetObject("m_pictureboxActive.Image")));
			this.m_pictureboxActive.Location = new Point(337, 17);
			this.m_pictureboxActive.Name = "m_pictureboxActive";
			this.m_pictureboxActive.Size = new Size(136, 64);
			this.m_pictureboxInactive.Anchor = AnchorStyles.None;
			this.m_pictureboxInactive.Image = ((Image)(resources.GetObject("m_pictureboxInactive.Image")));
			this.m_pictureboxInactive.Location = new Point(178, 17);
			this.m_pictureboxInactive.Name = "m_pictureboxInactive";
			this.m_pictureboxInactive.Size = new Size(136, 64);
			this.m_pictureboxSelected.Image = ((Image)(resources.GetObject("m_pictureboxSelected.Image")));
			this.m_pictureboxSelected.Location = new Point(17, 17);
			this.m_pictureboxSelected.Name = "m_pictureboxSelected";
			this.Size = new Size(136, 64);
		}
		#endregion

		#region control constructor
		public BtnKeyDoubleWidthGray()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			// Called after InitializeComponent, once the picture boxes have their images and size.
			Init ();
		}
		#endregion control constructor
	}
}

/*
 * Scalable button that loads its active and inactive images from its own resources, then calls
 * Init.
 */
using System.Windows.Forms;
using System.Drawing;

namespace AlraLio.UI.Scalable.Control
{
	/// <summary>
	/// Summary description for BtnKeyBoardEnter.
	/// </summary>
	public class BtnKeyBoardEnter : ScalableButton
	{
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BtnKeyBoardEnter));
			this.m_pictureboxActive.Image = ((Image)(resources.GetObject("m_pictureboxActive.Image")));
			this.m_pictureboxActive.Location = new Point(17, 54);
			this.m_pictureboxActive.Name = "m_pictureboxActive";
			this.m_pictureboxInactive.Image = ((Image)(resources.GetObject("m_pictureboxInactive.Image")));
			this.m_pictureboxInactive.Location = new Point(17, 54);
			this.m_pictureboxInactive.Name = "m_pictureboxInactive";
			this.m_pictureboxSelected.Location = new Point(17, 17);
			this.m_pictureboxSelected.Name = "m_pictureboxSelected";
		}

		public BtnKeyBoardEnter() : base()
		{
			InitializeComponent();
			Init ();
		}
	}
}

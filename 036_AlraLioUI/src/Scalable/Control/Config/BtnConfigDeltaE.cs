/*
 * A ScalableButton that loads active and selected images from its resources and places all three
 * picture boxes; the inactive one gets no image here.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlraLio.UI.Scalable.Control.Config
{
	/// <summary>
	/// Summary description for ScalableButtonConfigDeltaE.
	/// </summary>
	public class BtnConfigDeltaE : ScalableButton
	{
		#region Member
		private void InitializeComponent() 
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AlraLio.UI.Scalable.Control.Config.BtnConfigDeltaE));
			// 
			// m_pictureboxActive
			// 
			this.m_pictureboxActive.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxActive.Image")));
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
			this.m_pictureboxSelected.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxSelected.Image")));
			this.m_pictureboxSelected.Location = new System.Drawing.Point(17, 17);
			this.m_pictureboxSelected.Name = "m_pictureboxSelected";
		}
		#endregion

		#region Constructor/Destructor
		public BtnConfigDeltaE()
		{
			// This call is required by the Windows.Forms Designer.		
			InitializeComponent();
			// Init follows InitializeComponent, so the images are already set when it runs.
			Init();
		}
		#endregion

	}
}

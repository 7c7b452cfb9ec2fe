/*
 * A ScalableButton that loads active, inactive and selected images from its resources and sets
 * their locations, leaving sizes to the base class.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI;

namespace AlraLio.UI.Scalable.Control
{
	/// <summary>
	/// Summary description for ScalableButtonModifyValue.
	/// </summary>
	public class BtnModifyValue : ScalableButton
	{
		#region Member
		private void InitializeComponent() 
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AlraLio.UI.Scalable.Control.BtnModifyValue));
			// 
			// m_pictureboxActive
			// 
			this.m_pictureboxActive.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxActive.Image")));
			this.m_pictureboxActive.Location = new System.Drawing.Point(337, 17);
			this.m_pictureboxActive.Name = "m_pictureboxActive";
			// 
			// m_pictureboxInactive
			// 
			this.m_pictureboxInactive.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxInactive.Image")));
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
		public BtnModifyValue()
		{
			// This call is required by the Windows.Forms Designer.		
			InitializeComponent();
			// Init follows InitializeComponent, so the images are already set when it runs.
			Init();
		}
		#endregion

	}
}

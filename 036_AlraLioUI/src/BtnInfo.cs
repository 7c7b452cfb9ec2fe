/*
 * Image button that loads and places its active, inactive and selected pictures from resources;
 * this code sets no sizes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace AlraLio.UI
{
	/// <summary>
	/// Summary description for BtnInfo.
	/// </summary>
	public class BtnInfo : ScalableButton
	{
		#region construct/destruct

		public BtnInfo()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			Init();
		}
		#endregion

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BtnInfo));
			
			// 
			// m_pictureboxActive
			// 
			
			m_pictureboxActive.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxActive.Image")));
			m_pictureboxActive.Location = new System.Drawing.Point(337, 17);
			
			m_pictureboxActive.Name = "m_pictureboxActive";
			m_pictureboxActive.TabIndex = 0;
			m_pictureboxActive.TabStop = false;
			// 
			// m_pictureboxInactive
			// 
			
			m_pictureboxInactive.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxInactive.Image")));
			m_pictureboxInactive.Location = new System.Drawing.Point(178, 17);
			
			m_pictureboxInactive.Name = "m_pictureboxInactive";
			m_pictureboxInactive.TabIndex = 0;
			m_pictureboxInactive.TabStop = false;
			// 
			// m_pictureboxSelected
			// 
			
			m_pictureboxSelected.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxSelected.Image")));
			m_pictureboxSelected.Location = new System.Drawing.Point(17, 17);
			
			m_pictureboxSelected.Name = "m_pictureboxSelected";
			m_pictureboxSelected.TabIndex = 0;
			m_pictureboxSelected.TabStop = false;

		}
		#endregion
	}
}

/*
 * A 202 by 72 ScalableButton with its active and selected images loaded from resources; the
 * inactive picture box is sized and placed but gets no image here.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace AlraLio.UI.Scalable.Control
{
	/// <summary>
	/// Summary description for ScalableButtonNonCentered.
	/// </summary>
	public class BtnNonCentered : ScalableButton
	{		
		#region Initialization Code
		public BtnNonCentered()
		{
			// This call is required by the Windows.Forms Designer.		
			InitializeComponent();
			// Init follows InitializeComponent, so the boxes are already sized when it runs.
			Init();
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AlraLio.UI.Scalable.Control.BtnNonCentered));
			// 
			// m_pictureboxActive
			// 
			this.m_pictureboxActive.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_pictureboxActive.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxActive.Image")));
			this.m_pictureboxActive.Location = new System.Drawing.Point(337, 17);
			this.m_pictureboxActive.Name = "m_pictureboxActive";
			this.m_pictureboxActive.Size = new System.Drawing.Size(202, 72);
			// 
			// m_pictureboxInactive
			// 
			this.m_pictureboxInactive.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_pictureboxInactive.Location = new System.Drawing.Point(178, 17);
			this.m_pictureboxInactive.Name = "m_pictureboxInactive";
			this.m_pictureboxInactive.Size = new System.Drawing.Size(202, 72);
			// 
			// m_pictureboxSelected
			// 
			this.m_pictureboxSelected.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_pictureboxSelected.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxSelected.Image")));
			this.m_pictureboxSelected.Location = new System.Drawing.Point(17, 17);
			this.m_pictureboxSelected.Name = "m_pictureboxSelected";
			this.m_pictureboxSelected.Size = new System.Drawing.Size(202, 72);
			// 
			// BtnNonCentered
			// 
			this.Size = new System.Drawing.Size(202, 72);

		}

		#endregion
		#endregion
	}
}

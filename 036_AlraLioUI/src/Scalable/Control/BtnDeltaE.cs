/*
 * A 72 by 63 ScalableButton whose active, inactive and selected picture boxes get their images
 * from this class's resources.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI;


namespace AlraLio.UI.Scalable.Control
{
	/// <summary>
	/// Summary description for ScalableButtonDeltaE.
	/// </summary>
	public class BtnDeltaE : ScalableButton
	{
		#region Initialization Code
		public BtnDeltaE()
		{
			// This call is required by the Windows.Forms Designer.		
			InitializeComponent();
			// Init runs after InitializeComponent, so it sees the picture boxes already filled and
			// sized.
			Init();
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AlraLio.UI.Scalable.Control.BtnDeltaE));
			// 
			// m_pictureboxActive
			// 
			this.m_pictureboxActive.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_pictureboxActive.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxActive.Image")));
			this.m_pictureboxActive.Location = new System.Drawing.Point(337, 17);
			this.m_pictureboxActive.Name = "m_pictureboxActive";
			this.m_pictureboxActive.Size = new System.Drawing.Size(72, 63);
			// 
			// m_pictureboxInactive
			// 
			this.m_pictureboxInactive.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_pictureboxInactive.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxInactive.Image")));
			this.m_pictureboxInactive.Location = new System.Drawing.Point(486, 17);
			this.m_pictureboxInactive.Name = "m_pictureboxInactive";
			this.m_pictureboxInactive.Size = new System.Drawing.Size(72, 63);
			// 
			// m_pictureboxSelected
			// 
			this.m_pictureboxSelected.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_pictureboxSelected.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxSelected.Image")));
			this.m_pictureboxSelected.Location = new System.Drawing.Point(17, 17);
			this.m_pictureboxSelected.Name = "m_pictureboxSelected";
			this.m_pictureboxSelected.Size = new System.Drawing.Size(72, 63);
			// 
			// BtnDeltaE
			// 
			this.Size = new System.Drawing.Size(72, 63);

		}
		#endregion
		#endregion

	}
}

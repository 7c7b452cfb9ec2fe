/*
 * Editor report button that loads active and inactive images from its resources, then calls Init.
 */
using System.Windows.Forms;
using System.Drawing;

namespace AlraLio.UI.Scalable.Control.Editor
{
	/// <summary>
	/// Report button of the editor.
	/// </summary>
	public class BtnEditorReport :	ScalableButton
	{
		private void InitializeComponent()
		{
			// 
			// m_pictureboxActive
			// 
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BtnEditorReport));
			this.m_pictureboxActive.Image = ((Image)(resources.GetObject("m_pictureboxActive.Image")));
			this.m_pictureboxActive.Location = new Point(17, 54);
			this.m_pictureboxActive.Name = "m_pictureboxActive";
			// 
			// m_pictureboxInactive
			// 
			this.m_pictureboxInactive.Image = ((Image)(resources.GetObject("m_pictureboxInactive.Image")));
			this.m_pictureboxInactive.Location = new Point(178, 17);
			this.m_pictureboxInactive.Name = "m_pictureboxInactive";
			// 
			// m_pictureboxSelected
			// 
			this.m_pictureboxSelected.Location = new Point(17, 17);
			this.m_pictureboxSelected.Name = "m_pictureboxSelected";
		}

		public BtnEditorReport() : base()
		{
			InitializeComponent();
			Init ();
		}
	}
}

/*
 * A 200 by 112 ScalableButton labelled with the localized "New Job" string, drawn 50 pixels from
 * the left instead of centered. Only the active and selected images come from resources.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using AlraLio.UI;


namespace AlraLio.UI.Scalable.Control
{
	/// <summary>
	/// Summary description for ScalableButtonNewJob.
	/// </summary>
	public class BtnNewJob : ScalableButton
	{
		#region Initialization 
		public BtnNewJob()
		{
			// This call is required by the Windows.Forms Designer.		
			InitializeComponent();
			// Init follows InitializeComponent, so the text, font and offset are already set when
			// it runs.
			Init();
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			// Resources
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AlraLio.UI.Scalable.Control.BtnNewJob));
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
			this.m_pictureboxSelected.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_pictureboxSelected.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxSelected.Image")));
			this.m_pictureboxSelected.Location = new System.Drawing.Point(17, 17);
			this.m_pictureboxSelected.Name = "m_pictureboxSelected";
			// 
			// BtnNewJob
			// 
			this.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.CausesValidation = false;
			this.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Size = new System.Drawing.Size(200, 112);

			this.Text = AlraLio.UI.ResourceBundleAlraLioUI.GetResourceBundleAlraLioUI().GetString("New Job");
			this.TextCentered = false;
			this.TextXOffset = 50;
		}

		#endregion
		#endregion

	}
}

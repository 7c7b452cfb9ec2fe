/*
 * Scalable print button, 62 by 63, that never stays selected: each click is followed by a forced
 * deselect, and the Selected setter refuses true.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace AlraLio.UI.Scalable.Control
{
	/// <summary>
	/// Short description of BtnPrint.
	/// </summary>
	public class BtnPrint : ScalableButton
	{
		#region control constructor
		public BtnPrint()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			Init ();
		}
		#endregion control constructor

		#region OnClick ()
		/// <summary>
		/// Cause the control to be deselected immediately after click
		/// </summary>
		/// <param name="e"></param>
		protected override void OnClick(EventArgs e)
		{
			base.OnClick (e);
			// Clearing after base.OnClick leaves the button unselected whatever the base click
			// handling did.
			this.Selected = false;
		}
		#endregion OnClick ()

		#region Selected (Property)
		/// <summary>
		/// Selected property
		/// </summary>
		public override bool Selected 
		{ 
			get 
			{
				return base.Selected;
			}
			set 
			{
				if( value == true )
				{
					// Setting true throws ArgumentException; setting false always clears the flag
					// and repaints.
					throw new ArgumentException( "Print can not be selected" );
				}
				base.Selected = false;
				this.Invalidate();
			}
		}
		#endregion Selected (Property)

		#region Component Designer generated code
		/// <summary>
		/// InitializeComponent - Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BtnPrint));
			this.m_pictureboxActive.Anchor = AnchorStyles.None;
			this.m_pictureboxActive.Image = ((Image)(resources.GetObject("m_pictureboxActive.Image")));
			this.m_pictureboxActive.Location = new Point(337, 17);
			this.m_pictureboxActive.Name = "m_pictureboxActive";
			this.m_pictureboxActive.Size = new Size(62, 63);
			this.m_pictureboxActive.TabIndex = 0;
			this.m_pictureboxActive.TabStop = false;
			this.m_pictureboxInactive.Anchor = AnchorStyles.None;
			this.m_pictureboxInactive.Image = ((Image)(resources.GetObject("m_pictureboxInactive.Image")));
			this.m_pictureboxInactive.Location = new Point(486, 17);
			this.m_pictureboxInactive.Name = "m_pictureboxInactive";
			this.m_pictureboxInactive.Size = new Size(62, 63);
			this.m_pictureboxInactive.TabIndex = 0;
			this.m_pictureboxInactive.TabStop = false;
			this.m_pictureboxSelected.Anchor = AnchorStyles.None;
			this.m_pictureboxSelected.Image = ((Image)(resources.GetObject("m_pictureboxSelected.Image")));
			this.m_pictureboxSelected.Location = new Point(17, 17);
			this.m_pictureboxSelected.Name = "m_pictureboxSelected";
			this.m_pictureboxSelected.Size = new Size(62, 63);
			this.m_pictureboxSelected.TabIndex = 0;
			this.m_pictureboxSelected.TabStop = false;
			this.Size = new Size(62, 63);
		}
		#endregion
	}
}

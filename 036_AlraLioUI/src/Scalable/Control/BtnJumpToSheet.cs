/*
 * Button that raises eJumpToSheetButtonClicked when clicked while it is not Inactive and is
 * visible. The designer code wires Click to the two-argument handler, which passes the call on to
 * the private raiser.
 */
using System;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace AlraLio.UI.Scalable.Control
{
	public class BtnJumpToSheet : ScalableButton
	{
		public delegate void JumpToSheetButtonClicked();
		public event JumpToSheetButtonClicked eJumpToSheetButtonClicked;

		public BtnJumpToSheet()
		{
			InitializeComponent();
			Init();
		}

		/// <summary>
		/// Check if the button is disabled before calling the base
		/// </summary>
		/// <param name="e">event params</param>
		protected override void OnClick(EventArgs e)
		{
			// An Inactive button swallows the click, so no Click handler runs.
			if( this.EControlState != ScalableControl.EState.Inactive)
			{
				base.OnClick (e);
			}
		}
		protected void OnJumpToSheetButtonClicked(System.Object sender, System.EventArgs e)
		{
			// only call event if Normal or Click states
			if( this.EControlState != ScalableControl.EState.Inactive && this.Visible)
			{
				// Visibility is checked here as well as the state.
				OnJumpToSheetButtonClicked();
			}
		}

		private void OnJumpToSheetButtonClicked()
		{
			// Null when no listener has subscribed.
			if (eJumpToSheetButtonClicked != null)
			{
				eJumpToSheetButtonClicked(); 
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BtnJumpToSheet));
			// 
			// m_pictureboxActive
			// 
			this.m_pictureboxActive.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_pictureboxActive.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxActive.Image")));
			this.m_pictureboxActive.Location = new System.Drawing.Point(178, 17);
			this.m_pictureboxActive.Name = "m_pictureboxActive";
			this.m_pictureboxActive.Size = new System.Drawing.Size(62, 63);
			this.m_pictureboxActive.TabIndex = 0;
			this.m_pictureboxActive.TabStop = false;
			// 
			// m_pictureboxInactive
			// 
			this.m_pictureboxInactive.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_pictureboxInactive.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxInactive.Image")));
			this.m_pictureboxInactive.Location = new System.Drawing.Point(327, 17);
			this.m_pictureboxInactive.Name = "m_pictureboxInactive";
			this.m_pictureboxInactive.Size = new System.Drawing.Size(62, 63);
			this.m_pictureboxInactive.TabIndex = 0;
			this.m_pictureboxInactive.TabStop = false;
			// 
			// m_pictureboxSelected
			// 
			this.m_pictureboxSelected.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_pictureboxSelected.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxSelected.Image")));
			this.m_pictureboxSelected.Location = new System.Drawing.Point(17, 17);
			this.m_pictureboxSelected.Name = "m_pictureboxSelected";
			this.m_pictureboxSelected.Size = new System.Drawing.Size(62, 63);
			this.m_pictureboxSelected.TabIndex = 0;
			this.m_pictureboxSelected.TabStop = false;

			// 
			// BtnJumpToSheet
			// 
			this.Size = new System.Drawing.Size(62, 63);
			this.Click += new System.EventHandler(this.OnJumpToSheetButtonClicked);
		}
		#endregion
	}
}

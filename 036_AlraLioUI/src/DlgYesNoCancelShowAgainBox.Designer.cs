using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlraLio.UI
{
	/// <summary>
	/// Summary description for DlgYesNoCancelShowAgainBox.
	/// </summary>
	public class DlgYesNoCancelShowAgainBox : AlraLio.UI.Scalable.Form.DlgTemplate
	{
		private AlraLio.UI.Scalable.Control.ScalableTextBoxWithScroll m_lblWarningText;
		private AlraLio.UI.Scalable.Control.ScalableLabel m_lblApplyToAllConflicts;
		private AlraLio.UI.Scalable.Control.BtnCheckBox m_btnApplyToAllConflicts;
		private AlraLio.UI.Scalable.Control.BtnKeyDoubleWidthGray _btnYes;
		private AlraLio.UI.Scalable.Control.BtnKeyDoubleWidthGray _btnNo;
		private System.ComponentModel.Container components = null;

		public DlgYesNoCancelShowAgainBox() : this("", "")
		{
		}
		public DlgYesNoCancelShowAgainBox(string strMessage) : this(strMessage, "" )
		{
		}
		public DlgYesNoCancelShowAgainBox(string strMessage, string strTitle)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			//
			// set the message on the form
			//
			m_lblWarningText.Text = strMessage;
			//
			// set the window to the title
			//
			TitleText = strTitle;

            DialogResult = System.Windows.Forms.DialogResult.Cancel; // Cancel is the default button.

			AdjustFormToUsersResolution();
		}
		public DlgYesNoCancelShowAgainBox(string strMessage, string strTitle, string showAgainMessage)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			//
			// set the message on the form
			//
			m_lblWarningText.Text = strMessage;
			m_lblApplyToAllConflicts.Text = showAgainMessage;
			//
			// set the window to the title
			//
			TitleText = strTitle;

            DialogResult = System.Windows.Forms.DialogResult.Cancel; // Cancel is the default button.

			AdjustFormToUsersResolution();
		}
		public bool ApplyToAll
		{
			get { return m_btnApplyToAllConflicts.Selected; }
			set { m_btnApplyToAllConflicts.Selected = value; }
		}
		#region Windows Form Generated Code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgYesNoCancelShowAgainBox));
			this.m_lblWarningText = new AlraLio.UI.Scalable.Control.ScalableTextBoxWithScroll();
			this.m_lblApplyToAllConflicts = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this.m_btnApplyToAllConflicts = new AlraLio.UI.Scalable.Control.BtnCheckBox();
			this._btnYes = new AlraLio.UI.Scalable.Control.BtnKeyDoubleWidthGray();
			this._btnNo = new AlraLio.UI.Scalable.Control.BtnKeyDoubleWidthGray();
			this.SuspendLayout();
			// 
			// m_lblClose
			// 
			resources.ApplyResources(this.m_lblClose, "m_lblClose");
			// 
			// m_btnClose
			// 
			resources.ApplyResources(this.m_btnClose, "m_btnClose");
			// 
			// m_btnCancel
			// 
			resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
			// 
			// m_lblCancel
			// 
			resources.ApplyResources(this.m_lblCancel, "m_lblCancel");
			// 
			// m_lblWarningText
			// 
			resources.ApplyResources(this.m_lblWarningText, "m_lblWarningText");
			this.m_lblWarningText.BackColor = System.Drawing.Color.Transparent;
			this.m_lblWarningText.BackGroundImageSelected = null;
			this.m_lblWarningText.BackGroundImageUnSelected = null;
			this.m_lblWarningText.ForeColor = System.Drawing.Color.Black;
			this.m_lblWarningText.Name = "m_lblWarningText";
			this.m_lblWarningText.Selected = false;
			this.m_lblWarningText.AlraLioFontSize = AlraLio.UI.EFontSize.SIZE_16;
			// 
			// m_lblApplyToAllConflicts
			// 
			this.m_lblApplyToAllConflicts.BackColor = System.Drawing.Color.Transparent;
			this.m_lblApplyToAllConflicts.BorderColor = System.Drawing.Color.Red;
			this.m_lblApplyToAllConflicts.CausesValidation = false;
			resources.ApplyResources(this.m_lblApplyToAllConflicts, "m_lblApplyToAllConflicts");
			this.m_lblApplyToAllConflicts.ForeColor = System.Drawing.Color.Black;
			this.m_lblApplyToAllConflicts.Name = "m_lblApplyToAllConflicts";
			this.m_lblApplyToAllConflicts.PaintBorder = false;
			this.m_lblApplyToAllConflicts.AlraLioFontSize = AlraLio.UI.EFontSize.SIZE_16;
			this.m_lblApplyToAllConflicts.AlraLioFontType = AlraLio.UI.EFontType.SYSTEM;
			// 
			// m_btnApplyToAllConflicts
			// 
			resources.ApplyResources(this.m_btnApplyToAllConflicts, "m_btnApplyToAllConflicts");
			this.m_btnApplyToAllConflicts.BackColor = System.Drawing.Color.Transparent;
			this.m_btnApplyToAllConflicts.Icon = null;
			this.m_btnApplyToAllConflicts.IconLocation = new System.Drawing.Point(0, 0);
			this.m_btnApplyToAllConflicts.IconSize = new System.Drawing.Size(0, 0);
			this.m_btnApplyToAllConflicts.InActive = false;
			this.m_btnApplyToAllConflicts.Name = "m_btnApplyToAllConflicts";
			this.m_btnApplyToAllConflicts.Selected = false;
			this.m_btnApplyToAllConflicts.TextVerticalCentered = true;
			this.m_btnApplyToAllConflicts.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.m_btnApplyToAllConflicts.AlraLioFontSize = AlraLio.UI.EFontSize.SIZE_7;
			this.m_btnApplyToAllConflicts.AlraLioFontStyle = AlraLio.UI.EFontStyle.BOLD;
			this.m_btnApplyToAllConflicts.AlraLioFontType = AlraLio.UI.EFontType.SYSTEM;
			// 
			// _btnYes
			// 
			resources.ApplyResources(this._btnYes, "_btnYes");
			this._btnYes.BackColor = System.Drawing.Color.Transparent;
			this._btnYes.Icon = null;
			this._btnYes.IconLocation = new System.Drawing.Point(0, 0);
			this._btnYes.IconSize = new System.Drawing.Size(0, 0);
			this._btnYes.InActive = false;
			this._btnYes.Name = "_btnYes";
			this._btnYes.Selected = false;
			this._btnYes.TextVerticalCentered = true;
			this._btnYes.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this._btnYes.AlraLioFontSize = AlraLio.UI.EFontSize.SIZE_18;
			this._btnYes.AlraLioFontStyle = AlraLio.UI.EFontStyle.BOLD;
			this._btnYes.AlraLioFontType = AlraLio.UI.EFontType.USER;
			this._btnYes.Click += new System.EventHandler(this.OnYesClicked);
			// 
			// _btnNo
			// 
			resources.ApplyResources(this._btnNo, "_btnNo");
			this._btnNo.BackColor = System.Drawing.Color.Transparent;
			this._btnNo.Icon = null;
			this._btnNo.IconLocation = new System.Drawing.Point(0, 0);
			this._btnNo.IconSize = new System.Drawing.Size(0, 0);
			this._btnNo.InActive = false;
			this._btnNo.Name = "_btnNo";
			this._btnNo.Selected = false;
			this._btnNo.TextVerticalCentered = true;
			this._btnNo.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this._btnNo.AlraLioFontSize = AlraLio.UI.EFontSize.SIZE_18;
			this._btnNo.AlraLioFontStyle = AlraLio.UI.EFontStyle.BOLD;
			this._btnNo.AlraLioFontType = AlraLio.UI.EFontType.USER;
			this._btnNo.Click += new System.EventHandler(this.OnNoClicked);
			// 
			// DlgYesNoCancelShowAgainBox
			// 
			this.CancelMode = true;
			resources.ApplyResources(this, "$this");
			this.CloseMode = false;
			this.Controls.Add(this._btnNo);
			this.Controls.Add(this._btnYes);
			this.Controls.Add(this.m_lblApplyToAllConflicts);
			this.Controls.Add(this.m_btnApplyToAllConflicts);
			this.Controls.Add(this.m_lblWarningText);
			this.Name = "DlgYesNoCancelShowAgainBox";
			this.SizeOfDialog = new System.Drawing.Size(640, 545);
			this.Controls.SetChildIndex(this.m_btnClose, 0);
			this.Controls.SetChildIndex(this.m_lblClose, 0);
			this.Controls.SetChildIndex(this.m_btnCancel, 0);
			this.Controls.SetChildIndex(this.m_lblCancel, 0);
			this.Controls.SetChildIndex(this.m_lblWarningText, 0);
			this.Controls.SetChildIndex(this.m_btnApplyToAllConflicts, 0);
			this.Controls.SetChildIndex(this.m_lblApplyToAllConflicts, 0);
			this.Controls.SetChildIndex(this._btnYes, 0);
			this.Controls.SetChildIndex(this._btnNo, 0);
			this.ResumeLayout(false);
		}
		#endregion
		private void OnYesClicked(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Yes;
			Close();
		}
		private void OnNoClicked(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.No;
			Close();
		}
	}
}

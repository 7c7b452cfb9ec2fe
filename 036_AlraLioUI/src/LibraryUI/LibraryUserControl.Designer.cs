using System;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;

namespace LibraryUI
{
    partial class LibraryUserControl
    {
        #region Designer methods

        /////////////////////////////////////////////////////////////////////
		// required "Windows Form Designer Support" method
		/////////////////////////////////////////////////////////////////////
		#region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LibraryUserControl));
            this.m_btnCreate = new System.Windows.Forms.Button();
            this.m_btnEdit = new System.Windows.Forms.Button();
            this.m_btnDuplicate = new System.Windows.Forms.Button();
            this.m_btnDelete = new System.Windows.Forms.Button();
            this.m_btnReport = new System.Windows.Forms.Button();
            this.m_btnExport = new System.Windows.Forms.Button();
            this.m_btnImport = new System.Windows.Forms.Button();
            this.m_btnClose = new System.Windows.Forms.Button();
            this.m_btnRename = new System.Windows.Forms.Button();
            this.m_lbItemNames = new GenericGUI.ListBox.ListBoxTouchScreenScrollUserControl();
            this.SuspendLayout();
            // 
            // m_btnCreate
            // 
            this.m_btnCreate.AccessibleDescription = resources.GetString("m_btnCreate.AccessibleDescription");
            this.m_btnCreate.AccessibleName = resources.GetString("m_btnCreate.AccessibleName");
            this.m_btnCreate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnCreate.Anchor")));
            this.m_btnCreate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnCreate.BackgroundImage")));
            this.m_btnCreate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnCreate.Dock")));
            this.m_btnCreate.Enabled = ((bool)(resources.GetObject("m_btnCreate.Enabled")));
            this.m_btnCreate.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_btnCreate.FlatStyle")));
            this.m_btnCreate.Font = ((System.Drawing.Font)(resources.GetObject("m_btnCreate.Font")));
            this.m_btnCreate.Image = ((System.Drawing.Image)(resources.GetObject("m_btnCreate.Image")));
            this.m_btnCreate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnCreate.ImageAlign")));
            this.m_btnCreate.ImageIndex = ((int)(resources.GetObject("m_btnCreate.ImageIndex")));
            this.m_btnCreate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnCreate.ImeMode")));
            this.m_btnCreate.Location = ((System.Drawing.Point)(resources.GetObject("m_btnCreate.Location")));
            this.m_btnCreate.Name = "m_btnCreate";
            this.m_btnCreate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnCreate.RightToLeft")));
            this.m_btnCreate.Size = ((System.Drawing.Size)(resources.GetObject("m_btnCreate.Size")));
            this.m_btnCreate.TabIndex = ((int)(resources.GetObject("m_btnCreate.TabIndex")));
            this.m_btnCreate.Text = resources.GetString("m_btnCreate.Text");
            this.m_btnCreate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnCreate.TextAlign")));
            this.m_btnCreate.Visible = ((bool)(resources.GetObject("m_btnCreate.Visible")));
            this.m_btnCreate.Click += new System.EventHandler(this.m_btnCreate_Click);
            // 
            // m_btnEdit
            // 
            this.m_btnEdit.AccessibleDescription = resources.GetString("m_btnEdit.AccessibleDescription");
            this.m_btnEdit.AccessibleName = resources.GetString("m_btnEdit.AccessibleName");
            this.m_btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnEdit.Anchor")));
            this.m_btnEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnEdit.BackgroundImage")));
            this.m_btnEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnEdit.Dock")));
            this.m_btnEdit.Enabled = ((bool)(resources.GetObject("m_btnEdit.Enabled")));
            this.m_btnEdit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_btnEdit.FlatStyle")));
            this.m_btnEdit.Font = ((System.Drawing.Font)(resources.GetObject("m_btnEdit.Font")));
            this.m_btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("m_btnEdit.Image")));
            this.m_btnEdit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnEdit.ImageAlign")));
            this.m_btnEdit.ImageIndex = ((int)(resources.GetObject("m_btnEdit.ImageIndex")));
            this.m_btnEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnEdit.ImeMode")));
            this.m_btnEdit.Location = ((System.Drawing.Point)(resources.GetObject("m_btnEdit.Location")));
            this.m_btnEdit.Name = "m_btnEdit";
            this.m_btnEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnEdit.RightToLeft")));
            this.m_btnEdit.Size = ((System.Drawing.Size)(resources.GetObject("m_btnEdit.Size")));
            this.m_btnEdit.TabIndex = ((int)(resources.GetObject("m_btnEdit.TabIndex")));
            this.m_btnEdit.Text = resources.GetString("m_btnEdit.Text");
            this.m_btnEdit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnEdit.TextAlign")));
            this.m_btnEdit.Visible = ((bool)(resources.GetObject("m_btnEdit.Visible")));
            this.m_btnEdit.Click += new System.EventHandler(this.m_btnEdit_Click);
            // 
            // m_btnDuplicate
            // 
            this.m_btnDuplicate.AccessibleDescription = resources.GetString("m_btnDuplicate.AccessibleDescription");
            this.m_btnDuplicate.AccessibleName = resources.GetString("m_btnDuplicate.AccessibleName");
            this.m_btnDuplicate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnDuplicate.Anchor")));
            this.m_btnDuplicate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnDuplicate.BackgroundImage")));
            this.m_btnDuplicate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnDuplicate.Dock")));
            this.m_btnDuplicate.Enabled = ((bool)(resources.GetObject("m_btnDuplicate.Enabled")));
            this.m_btnDuplicate.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_btnDuplicate.FlatStyle")));
            this.m_btnDuplicate.Font = ((System.Drawing.Font)(resources.GetObject("m_btnDuplicate.Font")));
            this.m_btnDuplicate.Image = ((System.Drawing.Image)(resources.GetObject("m_btnDuplicate.Image")));
            this.m_btnDuplicate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnDuplicate.ImageAlign")));
            this.m_btnDuplicate.ImageIndex = ((int)(resources.GetObject("m_btnDuplicate.ImageIndex")));
            this.m_btnDuplicate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnDuplicate.ImeMode")));
            this.m_btnDuplicate.Location = ((System.Drawing.Point)(resources.GetObject("m_btnDuplicate.Location")));
            this.m_btnDuplicate.Name = "m_btnDuplicate";
            this.m_btnDuplicate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnDuplicate.RightToLeft")));
            this.m_btnDuplicate.Size = ((System.Drawing.Size)(resources.GetObject("m_btnDuplicate.Size")));
            this.m_btnDuplicate.TabIndex = ((int)(resources.GetObject("m_btnDuplicate.TabIndex")));
            this.m_btnDuplicate.Text = resources.GetString("m_btnDuplicate.Text");
            this.m_btnDuplicate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnDuplicate.TextAlign")));
            this.m_btnDuplicate.Visible = ((bool)(resources.GetObject("m_btnDuplicate.Visible")));
            this.m_btnDuplicate.Click += new System.EventHandler(this.m_btnDuplicate_Click);
            // 
            // m_btnDelete
            // 
            this.m_btnDelete.AccessibleDescription = resources.GetString("m_btnDelete.AccessibleDescription");
            this.m_btnDelete.AccessibleName = resources.GetString("m_btnDelete.AccessibleName");
            this.m_btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnDelete.Anchor")));
            this.m_btnDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnDelete.BackgroundImage")));
            this.m_btnDelete.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnDelete.Dock")));
            this.m_btnDelete.Enabled = ((bool)(resources.GetObject("m_btnDelete.Enabled")));
            this.m_btnDelete.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_btnDelete.FlatStyle")));
            this.m_btnDelete.Font = ((System.Drawing.Font)(resources.GetObject("m_btnDelete.Font")));
            this.m_btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("m_btnDelete.Image")));
            this.m_btnDelete.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnDelete.ImageAlign")));
            this.m_btnDelete.ImageIndex = ((int)(resources.GetObject("m_btnDelete.ImageIndex")));
            this.m_btnDelete.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnDelete.ImeMode")));
            this.m_btnDelete.Location = ((System.Drawing.Point)(resources.GetObject("m_btnDelete.Location")));
            this.m_btnDelete.Name = "m_btnDelete";
            this.m_btnDelete.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnDelete.RightToLeft")));
            this.m_btnDelete.Size = ((System.Drawing.Size)(resources.GetObject("m_btnDelete.Size")));
            this.m_btnDelete.TabIndex = ((int)(resources.GetObject("m_btnDelete.TabIndex")));
            this.m_btnDelete.Text = resources.GetString("m_btnDelete.Text");
            this.m_btnDelete.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnDelete.TextAlign")));
            this.m_btnDelete.Visible = ((bool)(resources.GetObject("m_btnDelete.Visible")));
            this.m_btnDelete.Click += new System.EventHandler(this.m_btnDelete_Click);
            // 
            // m_btnReport
            // 
            this.m_btnReport.AccessibleDescription = resources.GetString("m_btnReport.AccessibleDescription");
            this.m_btnReport.AccessibleName = resources.GetString("m_btnReport.AccessibleName");
            this.m_btnReport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnReport.Anchor")));
            this.m_btnReport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnReport.BackgroundImage")));
            this.m_btnReport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnReport.Dock")));
            this.m_btnReport.Enabled = ((bool)(resources.GetObject("m_btnReport.Enabled")));
            this.m_btnReport.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_btnReport.FlatStyle")));
            this.m_btnReport.Font = ((System.Drawing.Font)(resources.GetObject("m_btnReport.Font")));
            this.m_btnReport.Image = ((System.Drawing.Image)(resources.GetObject("m_btnReport.Image")));
            this.m_btnReport.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnReport.ImageAlign")));
            this.m_btnReport.ImageIndex = ((int)(resources.GetObject("m_btnReport.ImageIndex")));
            this.m_btnReport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnReport.ImeMode")));
            this.m_btnReport.Location = ((System.Drawing.Point)(resources.GetObject("m_btnReport.Location")));
            this.m_btnReport.Name = "m_btnReport";
            this.m_btnReport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnReport.RightToLeft")));
            this.m_btnReport.Size = ((System.Drawing.Size)(resources.GetObject("m_btnReport.Size")));
            this.m_btnReport.TabIndex = ((int)(resources.GetObject("m_btnReport.TabIndex")));
            this.m_btnReport.Text = resources.GetString("m_btnReport.Text");
            this.m_btnReport.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnReport.TextAlign")));
            this.m_btnReport.Visible = ((bool)(resources.GetObject("m_btnReport.Visible")));
            this.m_btnReport.Click += new System.EventHandler(this.m_btnReport_Click);
            // 
            // m_btnExport
            // 
            this.m_btnExport.AccessibleDescription = resources.GetString("m_btnExport.AccessibleDescription");
            this.m_btnExport.AccessibleName = resources.GetString("m_btnExport.AccessibleName");
            this.m_btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnExport.Anchor")));
            this.m_btnExport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnExport.BackgroundImage")));
            this.m_btnExport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnExport.Dock")));
            this.m_btnExport.Enabled = ((bool)(resources.GetObject("m_btnExport.Enabled")));
            this.m_btnExport.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_btnExport.FlatStyle")));
            this.m_btnExport.Font = ((System.Drawing.Font)(resources.GetObject("m_btnExport.Font")));
            this.m_btnExport.Image = ((System.Drawing.Image)(resources.GetObject("m_btnExport.Image")));
            this.m_btnExport.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnExport.ImageAlign")));
            this.m_btnExport.ImageIndex = ((int)(resources.GetObject("m_btnExport.ImageIndex")));
            this.m_btnExport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnExport.ImeMode")));
            this.m_btnExport.Location = ((System.Drawing.Point)(resources.GetObject("m_btnExport.Location")));
            this.m_btnExport.Name = "m_btnExport";
            this.m_btnExport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnExport.RightToLeft")));
            this.m_btnExport.Size = ((System.Drawing.Size)(resources.GetObject("m_btnExport.Size")));
            this.m_btnExport.TabIndex = ((int)(resources.GetObject("m_btnExport.TabIndex")));
            this.m_btnExport.Text = resources.GetString("m_btnExport.Text");
            this.m_btnExport.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnExport.TextAlign")));
            this.m_btnExport.Visible = ((bool)(resources.GetObject("m_btnExport.Visible")));
            this.m_btnExport.Click += new System.EventHandler(this.m_btnExport_Click);
            // 
            // m_btnImport
            // 
            this.m_btnImport.AccessibleDescription = resources.GetString("m_btnImport.AccessibleDescription");
            this.m_btnImport.AccessibleName = resources.GetString("m_btnImport.AccessibleName");
            this.m_btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnImport.Anchor")));
            this.m_btnImport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnImport.BackgroundImage")));
            this.m_btnImport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnImport.Dock")));
            this.m_btnImport.Enabled = ((bool)(resources.GetObject("m_btnImport.Enabled")));
            this.m_btnImport.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_btnImport.FlatStyle")));
            this.m_btnImport.Font = ((System.Drawing.Font)(resources.GetObject("m_btnImport.Font")));
            this.m_btnImport.Image = ((System.Drawing.Image)(resources.GetObject("m_btnImport.Image")));
            this.m_btnImport.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnImport.ImageAlign")));
            this.m_btnImport.ImageIndex = ((int)(resources.GetObject("m_btnImport.ImageIndex")));
            this.m_btnImport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnImport.ImeMode")));
            this.m_btnImport.Location = ((System.Drawing.Point)(resources.GetObject("m_btnImport.Location")));
            this.m_btnImport.Name = "m_btnImport";
            this.m_btnImport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnImport.RightToLeft")));
            this.m_btnImport.Size = ((System.Drawing.Size)(resources.GetObject("m_btnImport.Size")));
            this.m_btnImport.TabIndex = ((int)(resources.GetObject("m_btnImport.TabIndex")));
            this.m_btnImport.Text = resources.GetString("m_btnImport.Text");
            this.m_btnImport.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnImport.TextAlign")));
            this.m_btnImport.Visible = ((bool)(resources.GetObject("m_btnImport.Visible")));
            this.m_btnImport.Click += new System.EventHandler(this.m_btnImport_Click);
            // 
            // m_btnClose
            // 
            this.m_btnClose.AccessibleDescription = resources.GetString("m_btnClose.AccessibleDescription");
            this.m_btnClose.AccessibleName = resources.GetString("m_btnClose.AccessibleName");
            this.m_btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnClose.Anchor")));
            this.m_btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnClose.BackgroundImage")));
            this.m_btnClose.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnClose.Dock")));
            this.m_btnClose.Enabled = ((bool)(resources.GetObject("m_btnClose.Enabled")));
            this.m_btnClose.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_btnClose.FlatStyle")));
            this.m_btnClose.Font = ((System.Drawing.Font)(resources.GetObject("m_btnClose.Font")));
            this.m_btnClose.Image = ((System.Drawing.Image)(resources.GetObject("m_btnClose.Image")));
            this.m_btnClose.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnClose.ImageAlign")));
            this.m_btnClose.ImageIndex = ((int)(resources.GetObject("m_btnClose.ImageIndex")));
            this.m_btnClose.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnClose.ImeMode")));
            this.m_btnClose.Location = ((System.Drawing.Point)(resources.GetObject("m_btnClose.Location")));
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnClose.RightToLeft")));
            this.m_btnClose.Size = ((System.Drawing.Size)(resources.GetObject("m_btnClose.Size")));
            this.m_btnClose.TabIndex = ((int)(resources.GetObject("m_btnClose.TabIndex")));
            this.m_btnClose.Text = resources.GetString("m_btnClose.Text");
            this.m_btnClose.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnClose.TextAlign")));
            this.m_btnClose.Visible = ((bool)(resources.GetObject("m_btnClose.Visible")));
            this.m_btnClose.Click += new System.EventHandler(this.m_btnClose_Click);
            // 
            // m_btnRename
            // 
            this.m_btnRename.AccessibleDescription = resources.GetString("m_btnRename.AccessibleDescription");
            this.m_btnRename.AccessibleName = resources.GetString("m_btnRename.AccessibleName");
            this.m_btnRename.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnRename.Anchor")));
            this.m_btnRename.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnRename.BackgroundImage")));
            this.m_btnRename.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnRename.Dock")));
            this.m_btnRename.Enabled = ((bool)(resources.GetObject("m_btnRename.Enabled")));
            this.m_btnRename.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_btnRename.FlatStyle")));
            this.m_btnRename.Font = ((System.Drawing.Font)(resources.GetObject("m_btnRename.Font")));
            this.m_btnRename.Image = ((System.Drawing.Image)(resources.GetObject("m_btnRename.Image")));
            this.m_btnRename.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnRename.ImageAlign")));
            this.m_btnRename.ImageIndex = ((int)(resources.GetObject("m_btnRename.ImageIndex")));
            this.m_btnRename.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnRename.ImeMode")));
            this.m_btnRename.Location = ((System.Drawing.Point)(resources.GetObject("m_btnRename.Location")));
            this.m_btnRename.Name = "m_btnRename";
            this.m_btnRename.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnRename.RightToLeft")));
            this.m_btnRename.Size = ((System.Drawing.Size)(resources.GetObject("m_btnRename.Size")));
            this.m_btnRename.TabIndex = ((int)(resources.GetObject("m_btnRename.TabIndex")));
            this.m_btnRename.Text = resources.GetString("m_btnRename.Text");
            this.m_btnRename.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnRename.TextAlign")));
            this.m_btnRename.Visible = ((bool)(resources.GetObject("m_btnRename.Visible")));
            this.m_btnRename.Click += new System.EventHandler(this.m_btnRename_Click);
            // 
            // m_lbItemNames
            // 
            this.m_lbItemNames.AccessibleDescription = resources.GetString("m_lbItemNames.AccessibleDescription");
            this.m_lbItemNames.AccessibleName = resources.GetString("m_lbItemNames.AccessibleName");
            this.m_lbItemNames.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lbItemNames.Anchor")));
            this.m_lbItemNames.AutoScroll = ((bool)(resources.GetObject("m_lbItemNames.AutoScroll")));
            this.m_lbItemNames.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_lbItemNames.AutoScrollMargin")));
            this.m_lbItemNames.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_lbItemNames.AutoScrollMinSize")));
            this.m_lbItemNames.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_lbItemNames.BackgroundImage")));
            this.m_lbItemNames.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lbItemNames.Dock")));
            this.m_lbItemNames.Enabled = ((bool)(resources.GetObject("m_lbItemNames.Enabled")));
            this.m_lbItemNames.Font = ((System.Drawing.Font)(resources.GetObject("m_lbItemNames.Font")));
            this.m_lbItemNames.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lbItemNames.ImeMode")));
            this.m_lbItemNames.Location = ((System.Drawing.Point)(resources.GetObject("m_lbItemNames.Location")));
            this.m_lbItemNames.Name = "m_lbItemNames";
            this.m_lbItemNames.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lbItemNames.RightToLeft")));
            this.m_lbItemNames.SelectedIndex = -1;
            this.m_lbItemNames.SelectedPageIndex = 0;
            this.m_lbItemNames.Size = ((System.Drawing.Size)(resources.GetObject("m_lbItemNames.Size")));
            this.m_lbItemNames.TabIndex = ((int)(resources.GetObject("m_lbItemNames.TabIndex")));
            this.m_lbItemNames.Visible = ((bool)(resources.GetObject("m_lbItemNames.Visible")));
            this.m_lbItemNames.eSelectedEventHandler += new GenericGUI.ListBox.ListBoxTouchScreenUserControl.SelectedEventHandler(this.m_lbItemNames_SelectedIndexChanged);
            // 
            // LibraryUserControl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.m_lbItemNames);
            this.Controls.Add(this.m_btnRename);
            this.Controls.Add(this.m_btnClose);
            this.Controls.Add(this.m_btnImport);
            this.Controls.Add(this.m_btnExport);
            this.Controls.Add(this.m_btnReport);
            this.Controls.Add(this.m_btnDelete);
            this.Controls.Add(this.m_btnDuplicate);
            this.Controls.Add(this.m_btnEdit);
            this.Controls.Add(this.m_btnCreate);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "LibraryUserControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);            

		}
		#endregion

        #endregion
    }
}

/*
 * Combines a scalable list box, an editor-button panel and a current-selection panel into one
 * library control whose members only forward to these children. The list is filled through
 * ReloadSelectionList, and a user pick in the list box fires a selected event with its index
 * through the handler the button panel supplies. Every member uses fields created in
 * InitializeComponent.
 */
namespace LibraryUI
{
	public class PnlLibrary
		: AlraLio.UI.Scalable.Control.ScalablePanel, ILibraryUserControl
	{
		#region Variables
		private AlraLio.UI.Scalable.Control.CtrlScalableListBox m_ctrlListBox;
		private AlraLio.UI.Scalable.Control.Editor.PnlEditorsCurrentSelection m_pnlEditorsCurrentSelection;
		private AlraLio.UI.Scalable.Control.Editor.PnlEditorButtons m_pnlEditorButtons;
		#endregion //#region Variables

		#region Functions
		public PnlLibrary()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Forwards both numbers unchanged to the selection panel, which shows them.
		/// </summary>
		public virtual void SetItemSelectionNumber(int iCurrentNumber, int iTotalNumber)
		{
			m_pnlEditorsCurrentSelection.SetItemSelectionNumber(iCurrentNumber, iTotalNumber);
		}
		#endregion


		#region Properties
		/// <summary>
		/// Write-only pass-throughs: the enabled, visible and selected flags for each button live
		/// only in the button panel, so there is nothing here to read back.
		/// </summary>
		public bool DuplicateEnabled					{ set { m_pnlEditorButtons.DuplicateEnabled = value; } }
		public bool CreateEnabled						{ set { m_pnlEditorButtons.CreateEnabled = value; } }
		public bool DeleteEnabled						{ set { m_pnlEditorButtons.DeleteEnabled = value; } }
		public bool EditEnabled							{ set { m_pnlEditorButtons.EditEnabled = value; } }
		public bool ImportEnabled						{ set { m_pnlEditorButtons.ImportEnabled = value; } }
		public bool RenameEnabled						{ set { m_pnlEditorButtons.RenameEnabled = value; } }
		public bool ExportEnabled						{ set { m_pnlEditorButtons.ExportEnabled = value; } }
		public bool ReportEnabled						{ set { m_pnlEditorButtons.ReportEnabled = value; } }

		public bool DuplicateVisible					{ set { m_pnlEditorButtons.DuplicateVisible = value; } }
		public bool CreateVisible						{ set { m_pnlEditorButtons.CreateVisible = value; } }				
		public bool DeleteVisible						{ set { m_pnlEditorButtons.DeleteVisible = value; } }
		public bool EditVisible							{ set { m_pnlEditorButtons.EditVisible = value; } }
		public bool ImportVisible						{ set { m_pnlEditorButtons.ImportVisible = value; } }				
		public bool RenameVisible						{ set { m_pnlEditorButtons.RenameVisible = value; } }
		public bool ExportVisible						{ set { m_pnlEditorButtons.ExportVisible = value; } }
		public bool ReportVisible						{ set { m_pnlEditorButtons.ReportVisible = value; } }
			
		public bool DuplicateSelected					{ set { m_pnlEditorButtons.DuplicateSelected = value; } }
		public bool CreateSelected						{ set { m_pnlEditorButtons.CreateSelected = value; } }
		public bool DeleteSelected						{ set { m_pnlEditorButtons.DeleteSelected = value; } }
		public bool EditSelected						{ set { m_pnlEditorButtons.EditSelected = value; } }
		public bool ImportSelected						{ set { m_pnlEditorButtons.ImportSelected = value; } }
		public bool RenameSelected						{ set { m_pnlEditorButtons.RenameSelected = value; } }
		public bool ExportSelected						{ set { m_pnlEditorButtons.ExportSelected = value; } }
		public bool ReportSelected						{ set { m_pnlEditorButtons.ReportSelected = value; } }
		#endregion

		/// <summary>
		/// Callers subscribe to library events here, since this control keeps no handler of its
		/// own.
		/// </summary>
		public LibraryEventHandler GetLibraryEventHandler()
		{
			return m_pnlEditorButtons.GetLibraryEventHandler();
		}
		
		/// <summary>
		/// Every element of the list must be a string, because the typed ToArray cast throws on any
		/// other element.
		/// </summary>
		public void ReloadSelectionList(System.Collections.ArrayList list, int iIndexToSelect)
		{
			// The list box is cleared first so reloading replaces the items rather than appending
			// to them.
			m_ctrlListBox.RemoveAllItems();
			m_ctrlListBox.AddItems((string[])list.ToArray(typeof(string)), AlraLio.UI.Enums.EListBoxItemType.NORMAL);
			// An index of -1 or one past the end skips selection, for example index 3 with 3
			// items.
			if (iIndexToSelect > -1 && iIndexToSelect < list.Count)
			{
				m_ctrlListBox.SelectListBoxIndex(iIndexToSelect);
			}
		}

		/// <summary>
		/// Hooked to the list box's ListBoxItemSelected event in InitializeComponent.
		/// </summary>
		private void ItemListBoxSelected(object sender, System.EventArgs e)
		{
			GetLibraryEventHandler().FireSelectedEvent(m_ctrlListBox.GetSelectedIndex());
		}

		#region Designer generated code
		/// <summary>
		/// The constructor must call this before any other member, because it creates the three
		/// child fields and adds them to Controls.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PnlLibrary));
			this.m_ctrlListBox = new AlraLio.UI.Scalable.Control.CtrlScalableListBox();
			this.m_pnlEditorButtons = new AlraLio.UI.Scalable.Control.Editor.PnlEditorButtons();
			this.m_pnlEditorsCurrentSelection = new AlraLio.UI.Scalable.Control.Editor.PnlEditorsCurrentSelection();
			this.SuspendLayout();
			// 
			// m_ctrlListBox
			// 
			this.m_ctrlListBox.AccessibleDescription = resources.GetString("m_ctrlListBox.AccessibleDescription");
			this.m_ctrlListBox.AccessibleName = resources.GetString("m_ctrlListBox.AccessibleName");
			this.m_ctrlListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ctrlListBox.Anchor")));
			this.m_ctrlListBox.AutoScroll = ((bool)(resources.GetObject("m_ctrlListBox.AutoScroll")));
			this.m_ctrlListBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_ctrlListBox.AutoScrollMargin")));
			this.m_ctrlListBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_ctrlListBox.AutoScrollMinSize")));
			this.m_ctrlListBox.BackColor = System.Drawing.Color.Transparent;
			this.m_ctrlListBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ctrlListBox.BackgroundImage")));
			this.m_ctrlListBox.BackGroundImageSelected = null;
			this.m_ctrlListBox.BackGroundImageUnSelected = null;
			this.m_ctrlListBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ctrlListBox.Dock")));
			this.m_ctrlListBox.Enabled = ((bool)(resources.GetObject("m_ctrlListBox.Enabled")));
			this.m_ctrlListBox.FindComponentsLocation = new System.Drawing.Point(352, 142);
			this.m_ctrlListBox.Font = ((System.Drawing.Font)(resources.GetObject("m_ctrlListBox.Font")));
			this.m_ctrlListBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ctrlListBox.ImeMode")));
			this.m_ctrlListBox.ListBoxTitle = "";
			this.m_ctrlListBox.Location = ((System.Drawing.Point)(resources.GetObject("m_ctrlListBox.Location")));
			this.m_ctrlListBox.Name = "m_ctrlListBox";
			this.m_ctrlListBox.PageComponentsLocation = new System.Drawing.Point(352, 253);
			this.m_ctrlListBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ctrlListBox.RightToLeft")));
			this.m_ctrlListBox.Selected = false;
			this.m_ctrlListBox.Size = ((System.Drawing.Size)(resources.GetObject("m_ctrlListBox.Size")));
			this.m_ctrlListBox.TabIndex = ((int)(resources.GetObject("m_ctrlListBox.TabIndex")));
			this.m_ctrlListBox.Visible = ((bool)(resources.GetObject("m_ctrlListBox.Visible")));
			this.m_ctrlListBox.VisibleItems = 8;
			this.m_ctrlListBox.ListBoxItemSelected += new AlraLio.UI.Scalable.Control.CtrlScalableListBox.ListBoxItemSelectedDelegate(this.ItemListBoxSelected);
			// 
			// m_pnlEditorButtons
			// 
			this.m_pnlEditorButtons.AccessibleDescription = resources.GetString("m_pnlEditorButtons.AccessibleDescription");
			this.m_pnlEditorButtons.AccessibleName = resources.GetString("m_pnlEditorButtons.AccessibleName");
			this.m_pnlEditorButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pnlEditorButtons.Anchor")));
			this.m_pnlEditorButtons.AutoScroll = ((bool)(resources.GetObject("m_pnlEditorButtons.AutoScroll")));
			this.m_pnlEditorButtons.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_pnlEditorButtons.AutoScrollMargin")));
			this.m_pnlEditorButtons.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_pnlEditorButtons.AutoScrollMinSize")));
			this.m_pnlEditorButtons.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(205)), ((System.Byte)(205)), ((System.Byte)(205)));
			this.m_pnlEditorButtons.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pnlEditorButtons.BackgroundImage")));
			this.m_pnlEditorButtons.BackGroundImageSelected = null;
			this.m_pnlEditorButtons.BackGroundImageUnSelected = null;
			this.m_pnlEditorButtons.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pnlEditorButtons.Dock")));
			this.m_pnlEditorButtons.Enabled = ((bool)(resources.GetObject("m_pnlEditorButtons.Enabled")));
			this.m_pnlEditorButtons.Font = ((System.Drawing.Font)(resources.GetObject("m_pnlEditorButtons.Font")));
			this.m_pnlEditorButtons.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pnlEditorButtons.ImeMode")));
			this.m_pnlEditorButtons.Location = ((System.Drawing.Point)(resources.GetObject("m_pnlEditorButtons.Location")));
			this.m_pnlEditorButtons.Name = "m_pnlEditorButtons";
			this.m_pnlEditorButtons.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pnlEditorButtons.RightToLeft")));
			this.m_pnlEditorButtons.Selected = false;
			this.m_pnlEditorButtons.Size = ((System.Drawing.Size)(resources.GetObject("m_pnlEditorButtons.Size")));
			this.m_pnlEditorButtons.TabIndex = ((int)(resources.GetObject("m_pnlEditorButtons.TabIndex")));
			this.m_pnlEditorButtons.Visible = ((bool)(resources.GetObject("m_pnlEditorButtons.Visible")));
			// 
			// m_pnlEditorsCurrentSelection
			// 
			this.m_pnlEditorsCurrentSelection.AccessibleDescription = resources.GetString("m_pnlEditorsCurrentSelection.AccessibleDescription");
			this.m_pnlEditorsCurrentSelection.AccessibleName = resources.GetString("m_pnlEditorsCurrentSelection.AccessibleName");
			this.m_pnlEditorsCurrentSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pnlEditorsCurrentSelection.Anchor")));
			this.m_pnlEditorsCurrentSelection.AutoScroll = ((bool)(resources.GetObject("m_pnlEditorsCurrentSelection.AutoScroll")));
			this.m_pnlEditorsCurrentSelection.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_pnlEditorsCurrentSelection.AutoScrollMargin")));
			this.m_pnlEditorsCurrentSelection.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_pnlEditorsCurrentSelection.AutoScrollMinSize")));
			this.m_pnlEditorsCurrentSelection.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(205)), ((System.Byte)(205)), ((System.Byte)(205)));
			this.m_pnlEditorsCurrentSelection.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pnlEditorsCurrentSelection.BackgroundImage")));
			this.m_pnlEditorsCurrentSelection.BackGroundImageSelected = null;
			this.m_pnlEditorsCurrentSelection.BackGroundImageUnSelected = null;
			this.m_pnlEditorsCurrentSelection.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pnlEditorsCurrentSelection.Dock")));
			this.m_pnlEditorsCurrentSelection.Enabled = ((bool)(resources.GetObject("m_pnlEditorsCurrentSelection.Enabled")));
			this.m_pnlEditorsCurrentSelection.Font = ((System.Drawing.Font)(resources.GetObject("m_pnlEditorsCurrentSelection.Font")));
			this.m_pnlEditorsCurrentSelection.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pnlEditorsCurrentSelection.ImeMode")));
			this.m_pnlEditorsCurrentSelection.Location = ((System.Drawing.Point)(resources.GetObject("m_pnlEditorsCurrentSelection.Location")));
			this.m_pnlEditorsCurrentSelection.Name = "m_pnlEditorsCurrentSelection";
			this.m_pnlEditorsCurrentSelection.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pnlEditorsCurrentSelection.RightToLeft")));
			this.m_pnlEditorsCurrentSelection.Selected = false;
			this.m_pnlEditorsCurrentSelection.Size = ((System.Drawing.Size)(resources.GetObject("m_pnlEditorsCurrentSelection.Size")));
			this.m_pnlEditorsCurrentSelection.TabIndex = ((int)(resources.GetObject("m_pnlEditorsCurrentSelection.TabIndex")));
			this.m_pnlEditorsCurrentSelection.Visible = ((bool)(resources.GetObject("m_pnlEditorsCurrentSelection.Visible")));
			// 
			// PnlLibrary
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.m_pnlEditorsCurrentSelection);
			this.Controls.Add(this.m_pnlEditorButtons);
			this.Controls.Add(this.m_ctrlListBox);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PnlLibrary";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);
		}

		#endregion
	}
}

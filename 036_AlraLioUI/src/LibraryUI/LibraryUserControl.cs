/*
 * Shows a row of library buttons and a touch-scroll list of item names, and turns each click or
 * selection into a call on one shared LibraryEventHandler. The handler is created on first use by
 * GetLibraryEventHandler, so outside callers and the click handlers all reach the same instance.
 * Callers fill the list through ReloadSelectionList. They switch each button on, off, shown or
 * hidden through write-only properties that forward to that button. InitializeComponent must have
 * run before any of these calls, since they use the controls it creates.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using AlraLio.Localization;
using GenericGUI.ListBox;

namespace LibraryUI
{
	/// <summary>
	///		UserControl for use in primitive libaries.
	/// </summary>
	public partial class LibraryUserControl : System.Windows.Forms.UserControl, ILibraryUserControl
	{
		/// <summary>
		/// Stays null until GetLibraryEventHandler is first called, whether from a click, a list
		/// selection or an outside caller.
		/// </summary>
		private LibraryEventHandler m_libraryEventHandler = null;

		/// <summary>
		/// Created and wired to the click handlers below by InitializeComponent; each Enabled and
		/// Visible property writes to exactly one of these buttons.
		/// </summary>
		private System.Windows.Forms.Button m_btnCreate;
		private System.Windows.Forms.Button m_btnEdit;
		private System.Windows.Forms.Button m_btnDuplicate;
		private System.Windows.Forms.Button m_btnDelete;
		private System.Windows.Forms.Button m_btnReport;
		private System.Windows.Forms.Button m_btnExport;
		private System.Windows.Forms.Button m_btnImport;
		private System.Windows.Forms.Button m_btnClose;
		private System.Windows.Forms.Button m_btnRename;
		/// <summary>
		/// Raises a selection event that carries only the new index, which
		/// m_lbItemNames_SelectedIndexChanged passes on.
		/// </summary>
		private ListBoxTouchScreenScrollUserControl m_lbItemNames;

		/// <summary>
		/// Released in Dispose only when disposing is true and it is non-null.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public LibraryUserControl()
		{
            // Creates every button and the list, so the properties and ReloadSelectionList would
            // meet null fields if this were skipped.
            InitializeComponent();
		}

        #region Scaling Methods

        /// <summary>
        /// Basic update of scaling. Updates everything.
        /// </summary>
        public void Scale()
        {
        }

        /// <summary>
        /// Gets the original location of the control.
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Point GetOriginalLocation()
        {
            return new Point();
        }

        /// <summary>
        /// Saves the current location of the control. Should only be used once when loaded.
        /// </summary>
        public void SaveCurrentLocationAsOriginal()
        {
        }

        #endregion

        protected override void Dispose( bool disposing )
		{
			// disposing is false when called from a finalizer, where other managed objects must
			// not be touched, so then only the base class cleans up.
			if( disposing )
			{
				// dispose of any components of this control
				if( components != null )
					components.Dispose();
			}

			// let base class do any disposal it needs to
            base.Dispose(disposing);
		}

        #region Event handlers

        /// <summary>
        /// Lazy creation: the first call stores a new handler and every later call returns that
        /// same object, so handlers and callers never end up with two different instances.
        /// </summary>
        public LibraryEventHandler GetLibraryEventHandler()
		{
			if (m_libraryEventHandler == null)
			{
				m_libraryEventHandler = new LibraryEventHandler();
			}
			return (m_libraryEventHandler);
		}

		#endregion

		/// <summary>
		/// Binds the new list first and then selects, so iIndexToSelect refers to a position in the
		/// new list; -1 is the no-selection value the designer uses.
		/// </summary>
		public virtual void ReloadSelectionList(ArrayList list, int iIndexToSelect)
		{
			m_lbItemNames.DataSource = list;
			m_lbItemNames.SelectedIndex = iIndexToSelect;			
		}

		public virtual void SetItemSelectionNumber(int iCurrentNumber, int iTotalNumber)
		{
		}

		/// <summary>
		/// Write-only, with no getter, so a button's state cannot be read back through this
		/// control.
		/// </summary>
		public virtual bool CreateEnabled
		{
			set 
			{
				m_btnCreate.Enabled = value;
			}
		}
		public virtual bool RenameEnabled
		{
			set 
			{
				m_btnRename.Enabled = value;
			}
		}
		public virtual bool EditEnabled
		{
			set 
			{
				m_btnEdit.Enabled = value;
			}
		}
		public virtual bool DuplicateEnabled
		{
			set 
			{
				m_btnDuplicate.Enabled = value;
			}
		}
		public virtual bool DeleteEnabled
		{
			set 
			{
				m_btnDelete.Enabled = value;
			}
		}

		public virtual bool ReportEnabled
		{
			set 
			{
				m_btnReport.Enabled = value;
			}
		}
	
		public virtual bool ExportEnabled
		{
			set 
			{
				m_btnExport.Enabled = value;
			}
		}
		
		public virtual bool ImportEnabled
		{
			set 
			{
				m_btnImport.Enabled = value;
			}
		}

		/// <summary>
		/// Visibility is independent of Enabled: a button hidden and shown again keeps whatever
		/// Enabled value it had.
		/// </summary>
		public virtual bool CreateVisible
		{
			set 
			{
				m_btnCreate.Visible = value;
			}
		}
		public virtual bool RenameVisible
		{
			set 
			{
				m_btnRename.Visible = value;
			}
		}
		public virtual bool EditVisible
		{
			set 
			{
				m_btnEdit.Visible = value;
			}
		}
		public virtual bool DuplicateVisible
		{
			set 
			{
				m_btnDuplicate.Visible = value;
			}
		}
		public virtual bool DeleteVisible
		{
			set 
			{
				m_btnDelete.Visible = value;
			}
		}

		public virtual bool ReportVisible
		{
			set 
			{
				m_btnReport.Visible = value;
			}
		}

		public virtual bool ExportVisible
		{
			set 
			{
				m_btnExport.Visible = value;
			}
		}

		public virtual bool ImportVisible
		{
			set 
			{
				m_btnImport.Visible = value;
			}
		}

		/// <summary>
		/// These Selected setters ignore the value in this class; they are virtual so a subclass
		/// can override them.
		/// </summary>
		public virtual bool CreateSelected
		{
			set 
			{
			}
		}
		public virtual bool RenameSelected
		{
			set 
			{
			}
		}
		public virtual bool EditSelected
		{
			set 
			{
			}
		}
		public virtual bool DuplicateSelected
		{
			set 
			{
			}
		}
		public virtual bool DeleteSelected
		{
			set 
			{
			}
		}

		public virtual bool ReportSelected
		{
			set 
			{
			}
		}
		public virtual bool ExportSelected
		{
			set 
			{
			}
		}
		public virtual bool ImportSelected
		{
			set 
			{
			}
		}

		#region Event methods...

		/// <!-- fireCloseEvent ================================================= -->
		private void m_btnClose_Click(object sender, System.EventArgs e)
		{
			// Every button handler follows this pattern: it fetches the shared handler, creating
			// it if needed, and calls its matching Fire method with no arguments.
			GetLibraryEventHandler().FireCloseEvent();
		}

		/// <!-- fireCreateEvent ================================================= -->
		private void m_btnCreate_Click(object sender, System.EventArgs e)
		{
			GetLibraryEventHandler().FireCreateEvent();
		}

		/// <!-- fireEditEvent ================================================= -->
		private void m_btnEdit_Click(object sender, System.EventArgs e)
		{
            GetLibraryEventHandler().FireEditEvent();
		}

		/// <!-- fireReportEvent ================================================= -->
		private void m_btnReport_Click(object sender, System.EventArgs e)
		{
            GetLibraryEventHandler().FireReportEvent();
		}

		/// <!-- fireDeleteEvent ================================================= -->
		private void m_btnDelete_Click(object sender, System.EventArgs e)
		{
            GetLibraryEventHandler().FireDeleteEvent();
		}

		/// <!-- fireDuplicateEvent ================================================= -->
		private void m_btnDuplicate_Click(object sender, System.EventArgs e)
		{
            GetLibraryEventHandler().FireDuplicateEvent();
		}

		/// <!-- fireExportEvent ================================================= -->
		private void m_btnExport_Click(object sender, System.EventArgs e)
		{
            GetLibraryEventHandler().FireExportEvent();
		}

		/// <!-- fireImportEvent ================================================= -->
		private void m_btnImport_Click(object sender, System.EventArgs e)
		{
            GetLibraryEventHandler().FireImportEvent();
		}

		/// <!-- fireRenameEvent ================================================= -->
		private void m_btnRename_Click(object sender, System.EventArgs e)
		{
			GetLibraryEventHandler().FireRenameEvent();
		}

		/// <!-- fireSelectedEvent ============================================== -->
		private void m_lbItemNames_SelectedIndexChanged(int index)
		{
			// Only the index is passed on, so a receiver must map it back to the item in the list
			// last given to ReloadSelectionList.
			GetLibraryEventHandler().FireSelectedEvent(index);
		}
		#endregion
	}
}

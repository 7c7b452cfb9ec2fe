/*
 * Declares a library panel that is also an IWin32Window: it hands out its LibraryEventHandler,
 * reloads its item list with one index selected, and shows a current-of-total item counter. For
 * each of eight commands (create, rename, edit, duplicate, delete, report, export, import) it has
 * write-only Enabled, Visible and Selected flags. Because of this, callers push state into the
 * panel and never read it back.
 */
using System.Windows.Forms;
using System.Collections;

namespace LibraryUI
{
	/// <summary>
	/// Summary description for ILibraryUserControl.
	/// </summary>
	public interface ILibraryUserControl : IWin32Window
	{
		LibraryEventHandler GetLibraryEventHandler();
		void ReloadSelectionList(ArrayList list, int iIndexToSelect);
		void SetItemSelectionNumber(int iCurrentNumber, int iTotalNumber);

		bool CreateEnabled
		{
			set;
		}

		bool RenameEnabled
		{
			set;
		}

		bool EditEnabled
		{
			set;
		}

		bool DuplicateEnabled
		{
			set;
		}

		bool DeleteEnabled
		{
			set;
		}

		bool ReportEnabled
		{
			set;
		}

		bool ExportEnabled
		{
			set;
		}

		bool ImportEnabled
		{
			set;
		}

		bool CreateVisible
		{
			set;
		}

		bool RenameVisible
		{
			set;
		}

		bool EditVisible
		{
			set;
		}

		bool DuplicateVisible
		{
			set;
		}

		bool DeleteVisible
		{
			set;
		}

		bool ReportVisible
		{
			set;
		}

		bool ExportVisible
		{
			set;
		}

		bool ImportVisible
		{
			set;
		}

		bool CreateSelected
		{
			set;
		}

		bool RenameSelected
		{
			set;
		}

		bool EditSelected
		{
			set;
		}

		bool DuplicateSelected
		{
			set;
		}

		bool DeleteSelected
		{
			set;
		}

		bool ReportSelected
		{
			set;
		}

		bool ExportSelected
		{
			set;
		}

		bool ImportSelected
		{
			set;
		}
	}
}

using System;
using System.Windows.Forms;

namespace LibraryUI
{
	/// <summary>
	/// Summary description for INameUserControl.
	/// </summary>
	public interface INameUserControl
	{
		/// <summary>
		/// Form and ParentForm match Control.ParentForm, so a UserControl satisfies this member as
		/// is.
		/// </summary>
		Form ParentForm 
		{
			get;
		}
		String ItemName
		{
			get;
			set;
		}
		void HighlightName();
	}
}

/*
 * Contract for showing error and message boxes: from an exception, from text with a title, or as a
 * warning whose show-again flag is passed by ref.
 */
using System;
using System.Windows.Forms;

namespace GenericGUI
{
	/// <summary>
	/// Summary description for IErrorShower.
	/// </summary>
	public interface IErrorShower
	{
		void		PopupErrorMessageBox(Exception ex);
		void		PopupMessageBoxWithTitle(String strMessage, String strTitle);
		bool		PopupWarningMessageBoxWithTitle(String strMessage, String strTitle, ref bool bShowAgainNextTime);
	}
}

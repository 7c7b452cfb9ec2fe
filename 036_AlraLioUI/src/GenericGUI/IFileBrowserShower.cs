/*
 * Contract for file dialogs: choose a folder, or a save or open file path, each returned as a
 * string.
 */
using System;

namespace GenericGUI
{
	/// <summary>
	/// Summary description for IFileBrowserShower.
	/// </summary>
	public interface IFileBrowserShower
	{
		string	PopupFolderDialog(String directory);
		string	PopupSaveFileDialogWithDefaultFileName(string fileFilter, string strDefaultFileName);
		string	PopupOpenFileDialog(string title, string filter);
	}
}

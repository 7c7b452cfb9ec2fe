/*
 * Validates a file name entered through a BtnEditBox. An empty name, or one that
 * AlraLio.IO.File.CheckAndTestFileCreation rejects, puts the last valid name back on the button,
 * shows a localized error box and fires the button's click again.
 */
using GenericGUI;
using System;
using System.IO;
using System.Windows.Forms;
using AlraLio.IO;
using AlraLio.UI.Scalable.Control;

namespace AlraLio.UI
{
	/// <summary>
	/// Summary description for BtnEditBoxHelper.
	/// </summary>
	public class BtnEditBoxHelper
	{
		/// <summary>
		/// strFileName must not be null, since Equals is called on it. Returns true only when both
		/// checks pass.
		/// </summary>
		public static bool CheckForValidName( string strFileName, BtnEditBox  button, string strLastValidName  )
		{
			if (strFileName.Equals( string.Empty ))
			{
				string strMsg = ResourceBundleAlraLioUI.GetResourceBundleAlraLioUI().GetString( "File name can not be empty. Please try again");
				string strError = ResourceBundleAlraLioUI.GetResourceBundleAlraLioUI().GetString( "ERROR" );
				ShowBadFileNameAndPopUpKeyboard( strMsg, strError, button, strLastValidName);
				return false;
			}
			else if ( AlraLio.IO.File.CheckAndTestFileCreation( strFileName ) == false )
			{
				string strMsg = ResourceBundleAlraLioUI.GetResourceBundleAlraLioUI().GetString( "File name can not contain the following characters /\\?:*<>|");
                string strError = ResourceBundleAlraLioUI.GetResourceBundleAlraLioUI().GetString("ERROR" );
				ShowBadFileNameAndPopUpKeyboard( strMsg, strError, button, strLastValidName);
				return false;
			}

			return true;

		}

		static void ShowBadFileNameAndPopUpKeyboard (string strMsg, string strError, BtnEditBox  button, string strLastValidName)
		{
			// The last valid name is put back before the message so the rejected name does not
			// stay on the button.
			button.Text = strLastValidName;
			Shower.PopupMessageBox( strMsg, strError );
			button.FireClick();
		}
	}
}

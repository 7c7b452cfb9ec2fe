using System;
using System.Windows.Forms;

namespace AlraLio.UI.VirtualKeyboard
{
	/// <summary>
	/// Summary description for IVirtualKeyboard.
	/// </summary>
	public interface IVirtualKeyboard
	{
		/// <summary>
		/// Takes an owner window, a title and starting text, and returns the entered string.
		/// </summary>
		String GetKeyboardString(IWin32Window parent, String title, String initialValue);
	}
}

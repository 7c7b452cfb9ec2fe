using System;

namespace AlraLio.UI.VirtualKeyboard
{
	/// <summary>
	/// Summary description for EnterKeyClicked.
	/// </summary>
	public delegate void EnterKeyClicked(String strValue);
}

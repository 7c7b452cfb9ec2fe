/*
 * Contract for a modal virtual keyboard dialog that holds a string value with a character limit, a
 * password mask and an empty-response rule, and notifies registered listeners when the value
 * changes.
 */
using System;

namespace AlraLio.UI.VirtualKeyboard
{
	/// <summary>
	/// Summary description for IDlgVirtualKeyboard.
	/// </summary>
	public delegate void KeyboardValueChanged(String strValue);

	public interface IDlgVirtualKeyboard : IShowDialog
	{
		String	GetValue();
		void	SetValue(String str);
		int		MaxCharsAllowed
		{
			get;
			set;
		}
		char	PasswordChar
		{
			get;
			set;
		}
		bool	AllowEmptyResponse
		{
			get;
			set;
		}
        void    SetTitle( String strTitle );
		void	AddKeyboardValueChanged(KeyboardValueChanged kvc);
		void	RemoveKeyboardValueChanged(KeyboardValueChanged kvc);
		void	Reset();
	}
}

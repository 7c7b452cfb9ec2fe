namespace AlraLio.UI.VirtualKeyboard
{
	/// <summary>
	/// Summary description for EKeyboardType.
	/// </summary>
	public enum EKeyboardType
	{
		/// <summary>
		/// SIMPLE has the value 0, so it is the default for an unset field.
		/// </summary>
		SIMPLE,
		INTERNATIONAL
	}
}

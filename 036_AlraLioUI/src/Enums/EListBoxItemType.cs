namespace AlraLio.UI.Enums
{
	/// <summary>
	/// Summary description for EListBoxItemType.
	/// </summary>
	public enum	EListBoxItemType
	{
		/// <summary>
		/// NORMAL has the value 0, so it is the default for an unset value.
		/// </summary>
		NORMAL,
		SHORT,
		COLORSWATCH,
		IMAGE
	}
}

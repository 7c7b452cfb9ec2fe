namespace AlraLio.UI
{
	/// <summary>
	/// Possible font styles that we can use.
	/// </summary>
    public enum EFontStyle
    {
        /// <summary>
        /// These values are not flags and cannot be combined, unlike FontStyle.
        /// </summary>
        BOLD,
        ITALIC,
        REGULAR
    }
}

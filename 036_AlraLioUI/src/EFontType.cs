namespace AlraLio.UI
{
	/// <summary>
	/// Summary description for EFontType.
	/// </summary>
    public enum EFontType
    {
        /// <summary>
        /// SYSTEM has the value 0, so it is the default for an unset field.
        /// </summary>
        SYSTEM,
        USER
    }
}

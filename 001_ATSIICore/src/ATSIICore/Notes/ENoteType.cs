namespace ATSIICore.Notes
{
	/// <summary>
	/// Summary description for ENoteType.
	/// </summary>
	public enum ENoteType
	{
        /// <summary>
        /// Values 0 and 1 are explicit.
        /// </summary>
        JobNote = 0,
		SheetNote = 1
    };
}

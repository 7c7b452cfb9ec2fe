namespace AlraLio.UI
{
	/// <summary>
	/// Summary description for EInkWellAmount.
	/// </summary>
	public enum EInkWellAmount
	{
		/// <summary>
		/// The ordinals are 0, 1 and 2, not the counts 8, 12 and 16 in the names.
		/// </summary>
		INK_WELL_8,
		INK_WELL_12,
		INK_WELL_16
	}
}

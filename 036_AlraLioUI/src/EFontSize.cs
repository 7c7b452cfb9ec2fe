namespace AlraLio.UI
{
	/// <summary>
	/// Possible font sizes that we can use.
	/// </summary>
    public enum EFontSize
    {
        /// <summary>
        /// Sizes run from 6 to 16 in steps of one, then jump. Ordinals are not point sizes; SIZE_18
        /// has the value 11.
        /// </summary>
        SIZE_6,
		SIZE_7,
		SIZE_8,
		SIZE_9,
		SIZE_10,
		SIZE_11,
		SIZE_12,
		SIZE_13,
		SIZE_14,
		SIZE_15,
		SIZE_16,
		SIZE_18,
		SIZE_20,
		SIZE_22,
		SIZE_32,
		SIZE_36,
		SIZE_40
    }
}

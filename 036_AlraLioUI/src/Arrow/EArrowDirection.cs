namespace AlraLio.UI.Arrow
{
	/// <summary>
	/// Summary description for EArrowDirection.
	/// </summary>
	public enum EArrowDirection
	{
		/// <summary>
		/// UP has the value 0. There are only four directions, with no diagonal and no "none"
		/// value.
		/// </summary>
		UP,
		DOWN,
		LEFT,
		RIGHT
	}
}

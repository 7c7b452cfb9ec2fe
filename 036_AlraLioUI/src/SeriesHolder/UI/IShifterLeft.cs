namespace AlraLio.UI.SeriesHolder.UI
{
	/// <summary>
	/// Summary description for IShifterLeft.
	/// </summary>
	public interface IShifterLeft
	{
		bool	CanShiftLeft();
		/// <summary>
		/// ShiftLeft also returns a bool, so it can report a shift that did nothing.
		/// </summary>
		bool	ShiftLeft();
	}
}

namespace AlraLio.UI.SeriesHolder.UI
{
	/// <summary>
	/// Summary description for IShifterRight.
	/// </summary>
	public interface IShifterRight
	{
		bool	CanShiftRight();
		/// <summary>
		/// ShiftRight also returns a bool, so it can report a shift that did nothing.
		/// </summary>
		bool	ShiftRight();
	}
}

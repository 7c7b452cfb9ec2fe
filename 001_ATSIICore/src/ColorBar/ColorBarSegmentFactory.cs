namespace ColorBar
{
	/// <summary>
	/// Summary description for ColorBarSegmentFactory.
	/// </summary>
	public class ColorBarSegmentFactory
	{
		/// <summary>
		/// a factory method that creates a new colorbar segment. methods to make the creation of a new cb segment flexible and customizable
		/// the caller does not have to worry about what type to make
		/// </summary>
		/// <returns></returns>
		public virtual ColorBarSegment Create()
		{
			return new ColorBarSegment();
		}

		/// <summary>
		/// creates a solid color bar segment
		/// </summary>
		/// <returns></returns>
		public virtual ColorBarSegment CreateSolidColorBarSegment()
		{
			return new ColorBarSegmentSolidBar();
		}
	}
}

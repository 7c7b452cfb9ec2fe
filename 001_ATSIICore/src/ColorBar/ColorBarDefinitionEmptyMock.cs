namespace ColorBar
{
	/// <summary>
	/// An empty color bar, just the constructor.
	/// </summary>
	public class ColorBarDefinitionEmptyMock : ColorBarDefinition
	{
		/// <summary>
		/// Adds no patches, so GetAllInkWells returns an empty array and the shifter returns early.
		/// </summary>
		public ColorBarDefinitionEmptyMock()
		{
		}
	}
}

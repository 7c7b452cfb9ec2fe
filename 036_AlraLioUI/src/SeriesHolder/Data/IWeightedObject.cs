namespace AlraLio.UI.SeriesHolder.Data
{
	/// <summary>
	/// Summary description for IWeightedObject.
	/// </summary>
	public interface IWeightedObject
	{
		/// <summary>
		/// The weight is a double; its scale and range are left to implementers.
		/// </summary>
		double GetWeight();
	}
}

using System.Collections;

namespace AlraLio.UI.SeriesHolder.Data
{
	/// <summary>
	/// Summary description for IWeightedObjectArrayList.
	/// </summary>
	public interface IWeightedObjectArrayList
	{
		/// <summary>
		/// Returns a non-generic ArrayList, so callers must cast each item.
		/// </summary>
		ArrayList	GetArrayList();
	}
}

using System.Drawing;

namespace AlraLio.UI.Scalable
{
	/// <summary>
	/// Summary description for IScalable.
	/// </summary>
	public interface IScalable
	{
		void Scale();
		/// <summary>
		/// The original location is kept apart from the current one and can be reset to it.
		/// </summary>
		Point  GetOriginalLocation();
		void SaveCurrentLocationAsOriginal();
	}
}

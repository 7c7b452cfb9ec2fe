using System.Drawing;
using System.Windows.Forms;

namespace AlraLio.UI.SeriesHolder.UI
{
	/// <summary>
	/// Summary description for ITickPainter.
	/// </summary>
	public interface ITickPainter
	{
		/// <summary>
		/// Draws a single tick for iTickVal; GetTickHeight lets callers reserve vertical space.
		/// </summary>
		void Draw(Graphics g, Point StartPos, int iTickVal);
		int GetTickHeight();
	}
}

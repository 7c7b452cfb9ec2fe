using System.Drawing;
using System.Windows.Forms;

namespace AlraLio.UI.SeriesHolder.UI
{
	/// <summary>
	/// Summary description for ISeriesSelectorPainter.
	/// </summary>
	public interface ISeriesSelectorPainter
	{
		void	Draw(Control ctrl, Graphics g);
		/// <summary>
		/// Paddings are reported apart from Draw, so callers can lay out space before painting.
		/// </summary>
		int		GetTopPadding();
		int		GetBottomPadding();
	}
}

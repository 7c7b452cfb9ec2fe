using System.Drawing;
using System.Windows.Forms;

namespace AlraLio.UI.SeriesHolder.UI
{
	/// <summary>
	/// Summary description for NoneSeriesSelectorPainter.
	/// </summary>
	public class SeriesSelectorPainterNone : ISeriesSelectorPainter
	{
		/// <summary>
		///  Implementation of Interface
		/// </summary>
		/// <param name="g"></param>
		public void Draw(Control ctrl, Graphics g)
		{
			// Shrinking the control to zero size hides the selector, which is why both paddings
			// are zero.
			ctrl.Size = new Size(0,0);
		}

		/// <summary>
		/// Implementation of Interface
		/// </summary>
		/// <returns></returns>
		public int GetTopPadding()
		{
			return 0;
		}

		/// <summary>
		///  Implementation of Interface
		/// </summary>
		/// <returns></returns>
		public int GetBottomPadding()
		{
			return 0;
		}
	}
}

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AlraLio.UI.SeriesHolder.UI
{
	/// <summary>
	/// Summary description for ZoneSeriesSelectorPainter.
	/// </summary>
	public class ZoneSeriesSelectorPainter : ISeriesSelectorPainter
	{
		#region constants
		/// <summary>
		/// padding on the top of the control
		/// </summary>
		protected const int TOP_PADDING = 30;
		/// <summary>
		/// padding on the bottom sides of the control
		/// </summary>
		protected const int BOTTOM_PADDING = 5;
		#endregion constants

		public ZoneSeriesSelectorPainter()
		{
			// default constructor
		}

		/// <summary>
		/// Implementation of the interface
		/// </summary>
		/// <param name="g"></param>
		public void Draw(Control ctrl, Graphics g)
		{

			// Four pixels are kept at each edge; the region below removes the inner rectangle and
			// leaves only this border frame.
			int padding = 4;
			//   Need to set the background at the top first, but as this is never seen so use RED to debug
			ctrl.BackColor = Color.Red;
			Point[] points = new Point[]
								 {
									 new Point(padding, padding),
									 new Point(padding,
									 ctrl.Size.Height - padding),
									 new Point(ctrl.Size.Width - padding,
									 ctrl.Size.Height - padding),
									 new Point(ctrl.Size.Width - padding,
									 padding)
								 };
			GraphicsPath path = new GraphicsPath();
			path.AddLines(points);
			Rectangle rect = new Rectangle(new Point(0, 0), ctrl.Size);
			Region reg = new Region(rect);
			// Taking the inner path out of the full rectangle leaves a 4-pixel frame; for a 100x50
			// control the hole runs from (4,4) to (96,46).
			reg.Exclude(new Region(path));
			ctrl.Region = reg;
		}

		/// <summary>
		/// Implementation of the interface
		/// </summary>
		/// <returns></returns>
		public int GetTopPadding()
		{
			// The top padding of 30 is larger than the 5 at the bottom.
			return ZoneSeriesSelectorPainter.TOP_PADDING;
		}

		/// <summary>
		/// Implementation of the interface
		/// </summary>
		/// <returns></returns>
		public int GetBottomPadding()
		{
			return ZoneSeriesSelectorPainter.BOTTOM_PADDING;
		}
	}
}

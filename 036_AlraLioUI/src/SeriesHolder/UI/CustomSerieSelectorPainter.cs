using System.Drawing;
using System.Drawing.Drawing2D;

namespace AlraLio.UI.SeriesHolder.UI
{
	/// <summary>
	/// Paints a custom color selection. 
	/// </summary>
	public class CustomSerieSelectorPainter : ISeriesSelectorPainter
	{
		#region Member Data
		/// <summary>
		/// The paddings are only stored and handed back through the getters; Draw uses the line
		/// width and colour alone.
		/// </summary>
		protected readonly int m_iTopPadding;
		protected readonly int m_iBottomPadding;
		protected readonly Color m_SelectionColor;
		protected readonly int m_iLineWidth;
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="iTopPadding">The padding between the control top and the selection.</param>
		/// <param name="iBottomPadding">The padding between the control bottom and the selection.</param>
		/// <param name="SelectionColor">The selection color.</param>
		/// <param name="iLineWidth">The width, in pixels, of the selector.</param>
		public CustomSerieSelectorPainter( int iTopPadding, int iBottomPadding, 
										   Color SelectionColor, int iLineWidth )
		{
			m_iTopPadding = iTopPadding;
			m_iBottomPadding = iBottomPadding;
			m_SelectionColor = SelectionColor;
			m_iLineWidth = iLineWidth;
		}
		#endregion

		#region Method Implementation
		/// <summary>
		/// Paints the selection color and shape.
		/// </summary>
		/// <param name="ctrl">Caller control.</param>
		/// <param name="g">A graphics instance to paint on.</param>
		public void Draw( System.Windows.Forms.Control ctrl, Graphics g )
		{
			// The frame thickness is read once here, so every inset below uses the same value.
			int iLineWdith = m_iLineWidth;

			// Set the control color.
			ctrl.BackColor = m_SelectionColor;

			// Define the points of an inner rectangle.
			Point[] points = new Point[]
			{
				new Point( iLineWdith, iLineWdith ),
				new Point( iLineWdith, ctrl.Size.Height - iLineWdith ),
				new Point( ctrl.Size.Width - iLineWdith, ctrl.Size.Height - iLineWdith ),
				new Point( ctrl.Size.Width - iLineWdith, iLineWdith ),
			};

			// Create a path.
			GraphicsPath path = new GraphicsPath();
			// The four corners are joined in order, and the region built from the path closes the
			// last side back to the first point.
			path.AddLines( points );

			// Create a clipping path.
			Region clippingRegion = new Region( new Rectangle( new Point( 0, 0 ), ctrl.Size ) );
			// Cutting the inner rectangle out of the full control area leaves a frame m_iLineWidth
			// pixels thick. With BackColor set to the selection colour, only that frame stays
			// visible. For a 100x40 control with width 3, the hole spans x 3..97 and y 3..37.
			clippingRegion.Exclude( new Region( path ) );

			// Set the control clipping path.
			ctrl.Region = clippingRegion;
		}

		/// <summary>
		/// Gets The padding between the control top and the selection.
		/// </summary>
		public int GetTopPadding()
		{
			return m_iTopPadding;
		}

		/// <summary>
		/// Gets The padding between the control bottom and the selection.
		/// </summary>
		public int GetBottomPadding()
		{
			return m_iBottomPadding;
		}
		#endregion
	}
}

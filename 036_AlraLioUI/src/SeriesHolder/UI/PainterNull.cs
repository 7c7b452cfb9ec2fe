using System;
using System.Drawing;

using AlraLio.UI.SeriesHolder.Data;
using AlraLio.UI.SeriesHolder.UI;

namespace AlraLio.UI.SeriesHolder.UI
{
    /// <summary>
    /// No display mode for measurement data 
    /// Measurement data will not be displayed at all, all curves are hidden
    /// </summary>
	public class PainterNull : APainter
	{
		/// <summary>
		/// Hides every curve by giving DrawImpl an empty body.
		/// </summary>
		public PainterNull( ) : base()
		{
		}

		/// <summary>
		/// Draws nothing
		/// </summary>
		/// <param name="poc"></param>
		/// <param name="g"></param>
		public override void DrawImpl(PanelObjectContainer poc, Graphics g) 
		{
			//do nothing
		}

		/// <summary>
		/// Reports the base weighted-object interface, since this painter draws nothing and needs
		/// no particular data type.
		/// </summary>
		public override System.Type GetWeightedObjectType() 
		{
			return typeof(AlraLio.UI.SeriesHolder.Data.IWeightedObject);
		}
	}

}

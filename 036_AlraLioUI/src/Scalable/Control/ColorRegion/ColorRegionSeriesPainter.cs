/*
 * Paints a color region: the base Draw first checks that the container's weighted object is a
 * ColorRegionWeightedObject, then DrawImpl fills the container's whole area with its display
 * color. When the region is marked as a dud, it also crosses the area out with two diagonal lines.
 */
using System;
using System.Drawing;

using AlraLio.UI.Scalable.Control;
using AlraLio.UI.SeriesHolder.UI;

namespace AlraLio.UI.Scalable.Control.ColorRegion
{
    /// <summary>
    /// Provides paint methods painting a color region.
    /// </summary>
    public class ColorRegionSeriesPainter : APainter
    {
        /// <summary>
        /// Both pens are 3 wide and created once per painter, then reused for every dud cross; the
        /// pair lets the cross contrast with the fill.
        /// </summary>
        private Pen m_pnDudDark = new Pen( Color.Black, 3);
        private Pen m_pnDudLight = new Pen( Color.White, 3);

        /// <summary>
        /// <see cref="APainter.GetWeightedObjectType"/>.
        /// </summary>
        public override Type GetWeightedObjectType()
        {
            return typeof(ColorRegionWeightedObject);
        }

        /// <summary>
        /// <see cref="APainter.DrawImpl"/>.
        /// </summary>
        public override void DrawImpl(PanelObjectContainer poc, Graphics g)
        {
            ColorRegionWeightedObject crr = (ColorRegionWeightedObject)poc.GetWeightedObject();
            g.FillRectangle(new SolidBrush(crr.DisplayColor), 0, 0, poc.Width, poc.Height);
            if (crr.IsDud)
            {
                DrawDud(g,poc, crr.DisplayColor);
            }
        }

        private void DrawDud(Graphics g,PanelObjectContainer poc, Color clrBackground)
        {
            // Black lines are used where dark text suits the fill color, white lines otherwise, so
            // the cross stays visible on any region color.
            if (ColorUtil.IsBestTextColorDarkFor(clrBackground))
            {
                g.DrawLine(m_pnDudDark, 0, 0, poc.Width, poc.Height);
                g.DrawLine(m_pnDudDark, 0, poc.Height, poc.Width, 0);
            }
            else
            {
                g.DrawLine(m_pnDudLight, 0, 0, poc.Width, poc.Height);
                g.DrawLine(m_pnDudLight, 0, poc.Height, poc.Width, 0);
            }
        }
    }
}

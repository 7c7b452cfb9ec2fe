/*
 * Draws a round ink well that stretches with its panel. OnPaint maps a fixed 100 by 100 drawing
 * space onto the control's size, clears it with the back color, then either fills the circle with
 * Color or, when InkWellEmpty is set, draws a diagonal line in OutlineColor, and finally outlines
 * the circle. Setting InkWellEmpty and resizing both repaint at once, while setting Color or
 * OutlineColor only stores the value until the next paint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace AlraLio.UI
{
    #region PnlGDIInkWell Class
    /// <summary>
    /// The GDIPlus ink well.
    /// </summary>
    public class PnlGDIInkWell : AlraLio.UI.Scalable.Control.ScalablePanel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        #region Constructor
        public PnlGDIInkWell()
        {
            Color = Color.Red;
            OutlineColor = Color.White;
        }
        #endregion

        /// <summary>
        /// Color of ink well
        /// </summary>
        #region Colors
        private Color m_color;
        [Category("Layout")]
        [Description("The color of the ink well")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [ReadOnly(false)]
        public Color Color
        {
            get { return m_color; }
            set
            {
                // No repaint is requested here, so a new color appears only when something else
                // causes a paint.
                m_color = value;
            }
        }

        private Color m_outlineColor;
        /// <summary>
        /// Color of the outline.
        /// </summary>
        [Category("Layout")]
        [Description("The color of the outline well")]
        [ReadOnly(false)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Color OutlineColor
        {
            get { return m_outlineColor; }
            set
            {
                m_outlineColor = value;
            }
        }
        #endregion

        /// <summary>
        /// Ink Well Empty
        /// </summary>
        #region Color Empty Member
        private bool m_bInkWellEmpty;
        [Category("Layout")]
        [Description("If the ink well is filled")]
        [ReadOnly(false)]
        public bool InkWellEmpty
        {
            get { return m_bInkWellEmpty; }
            set
            {
                m_bInkWellEmpty = value;
                // Refresh repaints at once so switching between the filled and empty drawing shows
                // without waiting.
                Refresh();
            }
        }
        #endregion

        /// <summary>
        /// OnPaint, this is responsible for rendering the ink well and the colors.
        /// </summary>
        #region OnPaint
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            float height = 100.0f;
            float width = 100.0f;

            System.Drawing.Drawing2D.Matrix saveMatrix = new System.Drawing.Drawing2D.Matrix();
            // Subtracting one keeps the outline's right and bottom edge, drawn at 100 units,
            // inside the control; for a 51-pixel-wide panel the scale is 50/100 = 0.5, so x = 100
            // lands on pixel 50.
            saveMatrix.Scale(((float)Width - 1) / width, ((float)Height - 1) / height, System.Drawing.Drawing2D.MatrixOrder.Append);
            g.Transform = saveMatrix;

            g.FillRectangle(new SolidBrush(BackColor), 0, 0, width, height);

            if (InkWellEmpty)
            {
                // The empty state draws a diagonal from (15,15) to (85,85) in the 100-unit space,
                // staying inside the circle.
                g.DrawLine(new Pen(OutlineColor), 15, 15, 85, 85);

            }
            else
            {
                g.FillEllipse(new SolidBrush(Color), 0, 0, width, height);
            }

            // The outline is drawn last so it sits on top of the fill or the line in both states.
            g.DrawEllipse(new Pen(OutlineColor), 0, 0, width, height);
        }
        #endregion
        #region OnResize
        /// <summary>
        /// OnResize - refreshes the container.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Repainting on every resize recomputes the scale in OnPaint for the new size.
            this.Refresh();
        }
        #endregion
    }
    #endregion
}

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using AlraLio.ColorEnumerations;
using ATSIICore.Util;
using ATSIICore;

using AlraLio.UI;

namespace ColorBar.UI
{
    /// <summary>
    /// Draws the icon for one color bar patch: the patch's color as background, then either a
    /// special symbol or one labelled circle per inkwell.
    /// </summary>
    public class PatchIcon
    {
        //-----------------------------------------------------------------------------------
        //								VARIABLES
        //-----------------------------------------------------------------------------------
        //The patch we draw
        private Patch m_Patch;
        //Inkwells to use for drawing patches of any kind
        private ATSIICore.Inks.InkWellsInterface m_InkWells;
        //The Paper color we use
        private ATSIICore.ColorData m_PaperColor;
        //Information used for drawing the patch
        private EIllumObs m_eIllObs;
        private EDensityStatus m_eDensityStatus;
        readonly private ECalSpaceType _calSpaceType;

        //Font used for drawing descriptions
        private Font m_ftDescription;

        //-----------------------------------------------------------------------------------
        //								CONSTRUCTOR
        //-----------------------------------------------------------------------------------
        public PatchIcon(Patch patch, ATSIICore.Inks.InkWellsInterface inkWells, ATSIICore.ColorData paperColor, EIllumObs eIllObs, EDensityStatus eDensityStatus, ECalSpaceType calSpaceType)
        {
            m_eIllObs           = eIllObs;
            m_eDensityStatus    = eDensityStatus;
            _calSpaceType       = calSpaceType;

            m_Patch = patch;
            m_InkWells = inkWells;
            m_PaperColor = paperColor;
            // A new font is made for every icon and is not disposed anywhere in this class.
            m_ftDescription = ScalableFontFactory.CreateFont(EFontType.SYSTEM, EFontSize.SIZE_12, EFontStyle.REGULAR);
        }

        #region Set Methods for Displays

        //-----------------------------------------------------------------------------------
        //								METHODS
        //-----------------------------------------------------------------------------------
        public void Draw(Graphics g, Rectangle rect)
        {
            this.Draw(g, rect, m_Patch);
        }

        public void Draw(Graphics g, Rectangle rect, Patch patch)
        {
            // -1 matches no inkwell index, so no circle is drawn as selected.
            this.Draw(g, rect, patch, -1);
        }

        public void Draw(Graphics g, Rectangle rect, Patch patch, int iSelectedInkWell)
        {
            //Nice aliasing
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            //Draw the background on top of which to draw everything else
            Color patchColor = PatchUtility.GetPatchColor(patch, m_InkWells, m_PaperColor, m_eIllObs, m_eDensityStatus, _calSpaceType);
            // The whole rectangle is filled first so the circles and symbols are drawn over the
            // patch color.
            DrawBackground(g, patchColor, rect);

            int NbInkWell = patch.NumberOfInkWells;

            // Base diameter is the smaller of width/3*1.2 and height/3*1.5. For a 90x60 rect:
            // min(36, 30) = 30. Integer division happens before the factor, so rect.Width / 3
            // truncates first.
            double fRedFact = 1.2;
            double fGreenFact = 1.5;
            //Divide by 3 to be in the middle.
            //Add some padding for the shadow
            Size CircleSize = new Size((int)(rect.Width / 3 * fRedFact), (int)(rect.Height / 3 * fGreenFact));
            //Make this a circle by only using the maximum size (or minimmum size) as circle size
            int CircleDiameter = Math.Min(CircleSize.Width, CircleSize.Height);
            // Width and height are made equal so FillEllipse draws a circle, not an ellipse.
            CircleSize = new Size(CircleDiameter, CircleDiameter);

            //Circle is positionned in the middle of the patch
            Point CirclePos = new Point(rect.X + rect.Width / 2 - CircleSize.Width / 2, rect.Y + rect.Height / 2 - CircleSize.Height / 2);

            if (patch.Type == (EPatchType.PAPER))
            {
                //Only draw a bigger circle and we're finished here
                double fFact = 1.5;
                // The paper box is 1/1.5 of the circle width and shifted right by a quarter of
                // that width; with a 30 diameter it is a 20x30 box starting 5 pixels in.
                PaintPaperPatch(g, (int)(CirclePos.X + CircleSize.Width / fFact / 4), CirclePos.Y, (int)(CircleSize.Width / fFact), CircleSize.Height,
                                Util.ColorUtility.GetDisplayColor(m_PaperColor), patchColor);
                return;
            }
            else if (patch.Type == EPatchType.NOT_USED)
            {
                PaintNotUsedPatch(g, rect.X, rect.Y, rect.Width, rect.Height);
                return;

            }
            else if (patch.Type == EPatchType.MAGIC)
            {
                PaintMagicPatch(g, rect.X, rect.Y, rect.Width, rect.Height);
                return;
            }


            //Loop through all ink well to draw circles for these colors
            for (int i = 0; i < NbInkWell; i++)
            {
                // Layout is set only for 1, 2 or 3 inkwells; with more, every circle reuses the
                // same centered position and overlaps.
                if (NbInkWell == 1)
                {
                    //Larger circle for 1-inkwell patches
                    CircleSize = new Size((int)(CircleSize.Width * 1.3), (int)(CircleSize.Height * 1.3));
                    // The 1.3 enlargement runs once because the loop body executes only once when
                    // there is one inkwell.
                    CirclePos = new Point(rect.X + rect.Width / 2 - CircleSize.Width / 2, rect.Y + rect.Height / 2 - CircleSize.Height / 2);
                }
                else if (NbInkWell == 2)
                {
                    //Lay the 2 circles horizontally on the patch
                    CirclePos = new Point(rect.X + rect.Width / 2 - CircleSize.Width + i * CircleSize.Width, rect.Y + rect.Height / 2 - CircleSize.Height / 2);
                }
                else if (NbInkWell == 3)
                {
                    //Lay the 1st circle on top of the 2 others
                    if (i == 0)
                        CirclePos = new Point(rect.X + rect.Width / 2 - CircleSize.Width / 2, rect.Y + rect.Height / 2 - CircleSize.Height);
                    else
                        CirclePos = new Point(rect.X + rect.Width / 2 - CircleSize.Width + (i - 1) * CircleSize.Width, rect.Y + rect.Height / 2);

                }

                //Get the tint for the inkwell considered
                int InkWell = m_InkWells.GetInkWellNumberAdjustedForStartLocation(patch.GetInkwellsForPatch()[i]);
                // The inkwell and tint arrays are indexed in parallel, so both must hold at least
                // NumberOfInkWells entries.
                int Tint = patch.GetTintsForPatch()[i];
                ColorData color;

                // Checked on the start-adjusted number, which is also the number shown in the
                // circle label.
                if (m_InkWells.IsTurnOn(InkWell))
                {
                    //Paint the inkwell
                    color = m_InkWells.GetInk(InkWell).GetInkColor();
                }
                else
                {
                    //Inkwell off, draw the paper color
                    color = m_PaperColor;
                }
                Color circleColor = Util.ColorUtility.GetDisplayColor(color);
                // iSelectedInkWell is compared with the loop index, not the inkwell number.
                this.PaintInkWellLayer(g, CirclePos.X, CirclePos.Y, CircleSize.Width, CircleSize.Height, circleColor, InkWell, Tint, iSelectedInkWell == i);
            }
        }

        #endregion

        #region Paint Methods

        protected void DrawBackground(Graphics g, Color BackgroundColor, Rectangle rect)
        {
            // Brushes and pens in these paint methods are created per call and not disposed.
            Brush brush = new SolidBrush(BackgroundColor);
            g.FillRectangle(brush, rect);
        }


        protected void PaintPatch(Graphics g, int x, int y, int iWidth, int iHeight, Color FillingColor, bool bIsSelected)
        {
            //We want to draw the patch
            Brush ft = new SolidBrush(FillingColor);
            // A selected circle gets a thicker outline (4 instead of 2) drawn in the contrast
            // color.
            int iPenSize = (bIsSelected) ? 4 : 2;
            Color circleColor = ColorUtil.GetBestTextColorFor(FillingColor);
            Pen pen = new Pen(circleColor, iPenSize);
            g.FillEllipse(ft, x, y, iWidth, iHeight);
            g.DrawEllipse(pen, x, y, iWidth, iHeight);
        }

        protected void PaintInkWellLayer(Graphics g, int x, int y, int iWidth, int iHeight, Color FillingColor, int iInkWellNum,
                                         int iTintPercent, bool bIsSelected)
        {
            //Draw the colored inner circle
            PaintPatch(g, x, y, iWidth, iHeight, FillingColor, bIsSelected);

            //We want to draw the Inkwell name in the middle of each circle
            Color TextColor = ColorUtil.GetBestTextColorFor(FillingColor);
            Brush TextBrush = new SolidBrush(TextColor);

            StringFormat ft = new StringFormat();
            ft.Alignment = StringAlignment.Center;
            ft.LineAlignment = StringAlignment.Center;
            // FitBlackBox lets glyphs extend past the layout rectangle instead of being clipped at
            // the circle edge.
            ft.FormatFlags = StringFormatFlags.FitBlackBox;

            RectangleF TextRect = new RectangleF(x, y, iWidth, iHeight);

            //Get the Inkwell name
            string sInkWellString = GetInkWellString(iTintPercent, iInkWellNum);
            g.DrawString(sInkWellString, m_ftDescription, TextBrush, TextRect, ft);
        }

        protected string GetInkWellString(int iTintPercent, int iInkWellNum)
        {
            // Partial tints show their percent (for example "50%"); 100 or more shows the inkwell
            // number instead.
            if (iTintPercent < 100)
            {
                return iTintPercent + "%";
            }
            else
            {
                //full tint
                return iInkWellNum.ToString();
            }
        }

        //Paint paper color and a little box at its right to tell this is Paper color
        protected void PaintPaperPatch(Graphics g, int x, int y, int iWidth, int iHeight, Color FillingColor, Color BackgroundColor)
        {
            Brush ft = new SolidBrush(FillingColor);
            Pen StrokePen = new Pen(ColorUtil.GetBestTextColorFor(FillingColor), 2.0f);
            // Drawn one pixel inside the given origin with the size reduced by one, so the 2-pixel
            // outline stays inside the area.
            g.FillRectangle(ft, x + 1, y + 1, iWidth - 1, iHeight - 1);
            g.DrawRectangle(StrokePen, x + 1, y + 1, iWidth - 1, iHeight - 1);

            //Size of small triangle
            Size Small = new Size(iWidth / 3, iHeight / 3);

            // x is now the right edge; the dog-ear triangle is built back from this edge at one
            // third of the size.
            x += iWidth;

            //Points of the small triangle
            Point BottomLeft = new Point(x - Small.Width, y + Small.Height);

            //Erase any background color to be able to put the triangle over it
            Brush TriangleBrush = new SolidBrush(BackgroundColor);
            // The corner is first painted in the patch background color so the box's own corner
            // disappears under the triangle; the extra pixel in width covers the outline.
            g.FillRectangle(TriangleBrush, BottomLeft.X, y, Small.Width + 1, Small.Height);

            //Draw the 3 lines of the triangle
            g.DrawLine(StrokePen, BottomLeft.X, BottomLeft.Y, BottomLeft.X, y);
            g.DrawLine(StrokePen, BottomLeft.X, BottomLeft.Y, x, BottomLeft.Y);
            g.DrawLine(StrokePen, x, BottomLeft.Y, BottomLeft.X, y);

        }

        protected void PaintMagicPatch(Graphics g, int x, int y, int iWidth, int iHeight)
        {
            Brush ft = new SolidBrush(Color.White);
            g.FillRectangle(ft, x, y, iWidth, iHeight);

            //Put cross in the middle of the box
            float fCenterX = x + iWidth / 2;
            float fCenterY = y + iHeight / 2;

            // The framed square is half the smaller side, so it fits whatever the aspect ratio.
            float fSize = Math.Min(iWidth, iHeight) * 0.5f;

            float fLeft = fCenterX - fSize / 2;
            float fTop = fCenterY - fSize / 2;
            float fWidth = fSize;
            float fHeight = fSize;

            g.DrawRectangle(new Pen(Color.Black, 3), fLeft, fTop, fWidth, fHeight);

            Pen RedPen = new Pen(Color.Red, 3);

            // The red plus spans the middle half of the square in each direction.
            g.DrawLine(RedPen, fLeft + fWidth * 0.25f, fTop + fHeight * 0.5f, fLeft + fWidth * 0.75f, fTop + fHeight * 0.50f);
            g.DrawLine(RedPen, fLeft + fWidth * 0.5f, fTop + fHeight * 0.25f, fLeft + fWidth * 0.50f, fTop + fHeight * 0.75f);
        }

        protected void PaintNotUsedPatch(Graphics g, int x, int y, int iWidth, int iHeight)
        {
            Pen BlackThin = new Pen(Color.Black, 3);

            // Unlike the other types, the background is not filled here, so the patch color drawn
            // earlier shows behind the cross.
            g.DrawLine(BlackThin, x + iWidth * 0.25f, y + iHeight * 0.25f, x + iWidth * 0.75f, y + iHeight * 0.75f);
            g.DrawLine(BlackThin, x + iWidth * 0.75f, y + iHeight * 0.25f, x + iWidth * 0.25f, y + iHeight * 0.75f);

        }


        #endregion
    }
}

/*
 * Specialises the detailed color bar for editing. Ink-well highlighting is turned off, and a
 * clicked patch is marked with a thick black frame and reported through ePatchSelectedEventHandler
 * with its index. SetSelectedPatch marks a patch from outside. AllowSelectPatches only controls
 * whether the frame is painted.
 */
using System.Drawing;
using System.Windows.Forms;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Calculators;
using AlraLio.Localization;

namespace ColorBar.UI
{
    public class ColorBarDetailedViewCBEditor: ColorBarDetailedView
    {
        #region Events
        public delegate void PatchSelectedEventHandler(int patchNumber);
        public event PatchSelectedEventHandler ePatchSelectedEventHandler;
        #endregion
        /// <summary>
        /// -1 means no patch is framed.
        /// </summary>
        protected int m_iSelectedPatch;
        private bool m_bAllowSelectPatches;
        public ColorBarDetailedViewCBEditor(ATSIICore.ColorData paperColor, AlraLio.ColorEnumerations.EIllumObs eIllObs, AlraLio.ColorEnumerations.EDensityStatus eDensityStatus, AlraLio.ColorEnumerations.ECalSpaceType calSpaceType)
            : base(paperColor, eIllObs, eDensityStatus, calSpaceType)
        {
            m_iSelectedPatch = -1;
            DrawInkWellSelection = false;
            m_bAllowSelectPatches = true;
        }

        public void SetSelectedPatch(int patchIndex)
        {
            m_iSelectedPatch = patchIndex;
        }
        public override void UnSelectPatch() 
        {
            base.UnSelectPatch();
            m_iSelectedPatch = -1;
            
        }

        protected virtual void DrawSelectionRectangle(Graphics g, int patchIndex) 
        {
            
            if (this._cbSegment != null)
            {
                // Patch positions are absolute millimetres, so subtracting the first shown patch's
                // position gives an x coordinate inside the control. Example: range starts at 40
                // mm, patch at 55 mm, factor 2 gives x = 110 - 80 = 30.
                int lastPatchPosition = (int)MathEx.Round(_cbSegment.GetPatchPositionMM(m_iCBIndexBegine) * m_dScreenToColorBarSizeFactor, 0);
                int patchPosition = (int)MathEx.Round(_cbSegment.GetPatchPositionMM(patchIndex) * m_dScreenToColorBarSizeFactor, 0);

                int nextPatchPosition = (int)MathEx.Round(_cbSegment.GetPatchPositionMM(patchIndex + 1) * m_dScreenToColorBarSizeFactor, 0);
                // The frame is as wide as the distance from this patch's start to the next patch's
                // start.
                int iWidth = nextPatchPosition - patchPosition;

                g.DrawRectangle(
                    new Pen(Color.Black, 8),
                    (patchPosition - lastPatchPosition), 0,
                    iWidth,
                    this.Size.Height);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Drawn after the base paint so the frame sits on top of the patches.
            if (m_iSelectedPatch > -1 && m_bAllowSelectPatches)
            {
                this.DrawSelectionRectangle(e.Graphics, m_iSelectedPatch);
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ColorBarDetailedViewCBEditor));
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ColorBarDetailedViewCBEditor";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
        }
        #endregion
        public bool AllowSelectPatches
        {
            set
            {
                this.m_bAllowSelectPatches = value;
            }
        }

        protected override void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Set before calling the base handler, so the Refresh the base performs paints the
            // frame at the new patch.
            m_iSelectedPatch = GetPatchIndexSelected(e.X);
            base.OnMouseDown(sender, e);
            if ((this.m_iSelectedPatch > -1) && (ePatchSelectedEventHandler != null))
                ePatchSelectedEventHandler(m_iSelectedPatch);

            }
    }
}

/*
 * Paints a range of a ColorBarSegment scaled to the control's width. Each patch is filled with a
 * colour computed from the ink wells, paper colour and colour settings. X coordinates map back to
 * patch indices. LoadColorBar stores the segment and clamped range. OnPaint recomputes the
 * pixels-per-millimetre factor and lays patches left to right through the virtual DrawPatch, which
 * derived views override.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using AlraLio.UI.Scalable;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility.Calculators;

using ATSIICore;

using ATSIICore.Inks;

using AlraLio.ColorEnumerations;

namespace ColorBar.UI
{
	public class ColorBarView : ScalablePanel
	{
		protected Pen _cbBoundaryPen = new Pen(Color.LightGray, 2);

		protected ColorBarSegment _cbSegment;

		/// <summary>
		/// Pixels per millimetre, recomputed on every load and paint.
		/// </summary>
		protected double m_dScreenToColorBarSizeFactor;

		/// <summary>
		/// When false, LoadColorBar drops the last patch of the requested range.
		/// </summary>
		protected bool m_bDrawLastPatch = true;
		protected int m_iCBIndexBegine;
		protected int m_iCBIndexEnd;
		protected ColorData _paperColor;
		protected InkWellsInterface _inkWells;
		protected EIllumObs _illObs;
		protected EDensityStatus _densityStatus;
		protected ECalSpaceType _calSpaceType;

		/// <summary>
		/// Segments with fewer patches than this are scaled as if they had this many, which leaves
		/// space on the right.
		/// </summary>
		protected int m_iNumOfPatchInSelection = 9;

		public ColorBarView() : base() { InitializeComponent(); }



		public ColorBarView(
			ColorData paperColor,
			EIllumObs illObs,
			EDensityStatus densityStatus,
			ECalSpaceType calSpaceType)
			: base()
		{
			InitializeComponent();
			Initialize(paperColor, illObs, densityStatus, calSpaceType);
		}

		private void Initialize(ColorData paperColor, EIllumObs illObs, EDensityStatus densityStatus, ECalSpaceType calSpaceType)
		{
			this.m_bDrawLastPatch = true;
			SetEIllumOBS(illObs);
			SetEDensityStatus(densityStatus);
			SetPaperColor(paperColor);
			SetCalSpaceType(calSpaceType);
		}

		public void SetPaperColor(ColorData paperColor)
		{
			this._paperColor = paperColor;
		}

		public void SetEDensityStatus(EDensityStatus eDensityStatus)
		{
			_densityStatus = eDensityStatus;
		}


		public void SetCalSpaceType(ECalSpaceType calSpaceType)
		{
			_calSpaceType = calSpaceType;
		}

		public void SetEIllumOBS(EIllumObs IllObs)
		{
			this._illObs = IllObs;
		}


		public bool DrawLastPatch
		{
			set
			{
				this.m_bDrawLastPatch = value;
			}
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ColorBarView));
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ForeColor = System.Drawing.Color.Black;
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "ColorBarView";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
		}
		#endregion

		public ColorBarSegment ColorBarSegment
		{
			get
			{
				return _cbSegment;
			}
		}

		public int NumberOfPatches
		{
			// Gets and sets the number of patches displayed in selection mode
			get { return m_iNumOfPatchInSelection; }
			set { m_iNumOfPatchInSelection = value; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			CalculateScreenToColorBarsSizeFactor();
			
			if (_cbSegment != null)
			{
				double dXPos = 0;
				for (int i = m_iCBIndexBegine; i <= m_iCBIndexEnd; i++)
				{
					Patch p = (Patch)_cbSegment.Patches[i];
					// Positions accumulate as doubles and only rounded endpoints are subtracted,
					// so adjacent patches share an edge and rounding error does not build up.
					// Example: two patches of 10.4 px end at 10 and 21, giving widths 10 and 11.
					double dWidth = (double)(p.WidthMM * m_dScreenToColorBarSizeFactor);
					double dXPosBefore = dXPos;
					dXPos += (double)dWidth;
					int drawableWidth = (int)(MathEx.Round(dXPos, 0) - MathEx.Round(dXPosBefore, 0));
					
					this.DrawPatch(e, drawableWidth, (int)MathEx.Round(dXPosBefore, 0), p);
				}

				// The boundary is drawn last so it lies over the patch edges.
				e.Graphics.DrawRectangle(_cbBoundaryPen, 0, 1, this.Size.Width - 1, this.Size.Height - 2);
			}
		}

		protected virtual void DrawPatch(PaintEventArgs e, int iWidth, int iXPos, Patch patch)
		{
			Brush brush = new SolidBrush(this.GetPatchColor(patch));
			e.Graphics.FillRectangle(brush, iXPos, 0, iWidth, this.Size.Height);
		}

		protected Color GetPatchColor(Patch patch)
		{
			return PatchUtility.GetPatchColor(patch, _inkWells, _paperColor, _illObs, _densityStatus, _calSpaceType);
		}

		public void Init()
		{
			_cbSegment = null;
			this.Refresh();
		}

		public void LoadColorBar(ColorBarSegment CBSegment, InkWellsInterface inkWells)
		{
			if (CBSegment != null)
			{
				// Loads the whole segment, from index 0 to the last patch.
				LoadColorBar(CBSegment, inkWells, 0, CBSegment.Patches.Count - 1);
			}
		}


		public void LoadColorBar(ColorBarSegment CBSegment, InkWellsInterface inkWells, int iCBIndexBegine, int iCBIndexEnd)
		{
			// A reversed range or a null segment returns early and keeps the previously loaded
			// bar.
			if (iCBIndexBegine > iCBIndexEnd || CBSegment == null)
			{
				return;
			}
			_inkWells = inkWells;
			// Clamps to valid indices. Example: (-3, 50) on a 20-patch segment becomes 0..19.
			m_iCBIndexBegine = Math.Max(iCBIndexBegine, 0);
			m_iCBIndexEnd = Math.Min(iCBIndexEnd, CBSegment.Patches.Count - 1);

			if (!m_bDrawLastPatch)
			{
				// Applied after clamping, so a one-patch range ends below its start and nothing is
				// painted.
				m_iCBIndexEnd--;
			}
			_cbSegment = CBSegment;

			CalculateScreenToColorBarsSizeFactor();
			this.Refresh();
		}

		protected void CalculateScreenToColorBarsSizeFactor()
		{
			if (_cbSegment != null)
			{
				// Small segments use the average patch size times m_iNumOfPatchInSelection as the
				// full width. Example: 3 patches over 30 mm, width 900, selection size 9 gives 900
				// / 90 = 10 px/mm, so the bar fills 300 px. Otherwise the range stretches over the
				// whole width.
				if (
					_cbSegment.Count != 0
					&& _cbSegment.Count < m_iNumOfPatchInSelection
					)
				{
					double dMMPerPatch = _cbSegment.GetSizeMM(m_iCBIndexBegine, m_iCBIndexEnd) / _cbSegment.Count;
					m_dScreenToColorBarSizeFactor = this.Size.Width / (dMMPerPatch * m_iNumOfPatchInSelection);
				}
				else
				{
					m_dScreenToColorBarSizeFactor = this.Size.Width / _cbSegment.GetSizeMM(m_iCBIndexBegine, m_iCBIndexEnd);
				}
			}
		}

		protected int GetPatchIndexSelected(int iX)
		{
			// Converts the pixel to millimetres from the start of the shown range. Returns -1 when
			// no segment is loaded.
			double x = (double)iX / m_dScreenToColorBarSizeFactor;
			if (_cbSegment == null)
			{
				return -1;
			}
			return _cbSegment.GetPatchIndexInPosition(m_iCBIndexBegine, x);
		}

		protected int GetInkWellPositionSelected(int iX, int iPatchIndex)
		{
			int iPatchLeftPosition = (int)
				(
				(_cbSegment.GetPatchPositionMM(iPatchIndex) - _cbSegment.GetPatchPositionMM(m_iCBIndexBegine))
				* m_dScreenToColorBarSizeFactor
				);
			int iPatchWidth = (int)(((Patch)_cbSegment.Patches[iPatchIndex]).WidthMM * m_dScreenToColorBarSizeFactor);
			int iInkWells = ((Patch)_cbSegment.Patches[iPatchIndex]).NumberOfInkWells;
			// Splits the patch's pixel width evenly among its ink wells using integer division.
			// Example: a 60 px patch with 3 wells and a click 45 px from its left edge gives 45 /
			// 20 = well 2.
			return (iX - iPatchLeftPosition) / (iPatchWidth / iInkWells);
		}

	}
}

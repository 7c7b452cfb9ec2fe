/*
 * Extends the color bar panel so each patch is drawn as a PatchIcon over its base fill. Mouse
 * clicks cycle a selected ink-well position inside a patch. Each click on a patch reports the
 * patch and ink-well selection through ePatchWantsToChangeInkwellRequest and repaints. A value of
 * -1 in either selection field means nothing is selected.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using AlraLio.UI.Scalable;
using AlraLio.UI.Scalable.Control;


using ATSIICore;
using ATSIICore.Inks;
using AlraLio.ColorEnumerations;

namespace ColorBar.UI
{
	public class ColorBarDetailedView : ColorBarView
	{
		#region Patch Selection Events

		public delegate void PatchWantsToChangeInkwellRequest(int iPatchToBeReplaced, int iInkWellToBeReplaced);
		public event PatchWantsToChangeInkwellRequest ePatchWantsToChangeInkwellRequest;

		#endregion

		/// <summary>
		/// -1 means no patch is selected.
		/// </summary>
		private int m_iPatchSelected = -1;
		/// <summary>
		/// -1 means no ink-well position is selected.
		/// </summary>
		private int m_iInkWellPosSelected = -1;

		private Color m_colorBlack = Color.FromArgb(0, 0, 0);

		protected Font m_ftDescriptionFont = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
		protected Font m_ftPrintingUnitFont = new System.Drawing.Font("Arial", 8, FontStyle.Bold);

		private Bitmap m_bitmapKeyOn;
		private Bitmap m_bitmapKeyOff;

		private bool m_bWantToChangeInkwell;
		private bool m_bDrawInkWellSelection;

		private System.Windows.Forms.ImageList m_imageList;
		private System.Windows.Forms.ImageList m_imageList2;
		private System.ComponentModel.IContainer components;

		public ColorBarDetailedView() : base()
		{
			Initialize();
		}

		public ColorBarDetailedView(ColorData paperColor, EIllumObs eIllObs, EDensityStatus eDensityStatus, ECalSpaceType calSpaceType)
			: base(paperColor, eIllObs, eDensityStatus, calSpaceType)
		{
			Initialize();
		}

		private void Initialize()
		{
			InitializeComponent();
			m_bDrawInkWellSelection = true;
			this.MouseDown += new MouseEventHandler(this.OnMouseDown);
			m_bitmapKeyOn = (Bitmap)this.m_imageList.Images[0];
			m_bitmapKeyOff = (Bitmap)this.m_imageList.Images[1];
			// White pixels in both bitmaps become transparent.
			m_bitmapKeyOn.MakeTransparent(Color.White);
			m_bitmapKeyOff.MakeTransparent(Color.White);
		}

		protected bool DrawInkWellSelection
		{
			get
			{
				return m_bDrawInkWellSelection;
			}
			set
			{
				m_bDrawInkWellSelection = value;
			}
		}

		public bool PatchWantsToChangeInkwell
		{
			get
			{
				return m_bWantToChangeInkwell;
			}
		}

		public virtual void SelectPatch(int iPatchIndex)
		{
			m_iPatchSelected = iPatchIndex;
		}

		public virtual void UnSelectPatch()
		{
			m_iPatchSelected = -1;
		}

		protected override void DrawPatch(PaintEventArgs e, int iWidth, int iXPos, Patch patch)
		{
			base.DrawPatch(e, iWidth, iXPos, patch);

			PatchIcon icon = new PatchIcon(patch, _inkWells, _paperColor, _illObs, _densityStatus, _calSpaceType);
			// Insets the icon by 2 pixels on every side of the patch's slot.
			Rectangle rectDrawingArea = new Rectangle(iXPos + 2, 2, iWidth - 4, this.Size.Height - 4);

			int iInkPosSelected = -1;
			// Only the selected patch is drawn with an ink-well highlight, and only while
			// DrawInkWellSelection is true. Every other patch receives -1.
			if (patch.PatchNumber == m_iPatchSelected && m_bDrawInkWellSelection)
			{
				iInkPosSelected = m_iInkWellPosSelected;
			}
			icon.Draw(e.Graphics, rectDrawingArea, patch, iInkPosSelected);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ColorBarDetailedView));
			this.m_imageList = new System.Windows.Forms.ImageList(this.components);
			this.m_imageList2 = new System.Windows.Forms.ImageList(this.components);
			// 
			// m_imageList
			// 
			this.m_imageList.ImageSize = ((System.Drawing.Size)(resources.GetObject("m_imageList.ImageSize")));
			this.m_imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imageList.ImageStream")));
			this.m_imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// m_imageList2
			// 
			this.m_imageList2.ImageSize = ((System.Drawing.Size)(resources.GetObject("m_imageList2.ImageSize")));
			this.m_imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imageList2.ImageStream")));
			this.m_imageList2.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ColorBarDetailedView
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "ColorBarDetailedView";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
		}

		/// <summary>
		/// A click on a new patch that has ink wells selects position 0. Further clicks on the same
		/// patch advance the position and wrap to -1 after the last one. With 3 wells the sequence
		/// is 0, 1, 2, -1, 0.
		/// </summary>
		protected virtual void OnMouseDown(object sender, MouseEventArgs e)
		{
			int iPatchIndex = GetPatchIndexSelected(e.X);
			if (iPatchIndex < 0)
			{
				return;
			}

			int iInkWells = ((Patch)_cbSegment.Patches[iPatchIndex]).NumberOfInkWells;
			// A patch without ink wells clears both selections, but the event below still fires
			// with -1 and -1.
			if (iInkWells <= 0)
			{
				m_iPatchSelected = -1;
				m_iInkWellPosSelected = -1;
			}
			else
			{
				if (m_iPatchSelected != iPatchIndex)
				{
					m_iPatchSelected = iPatchIndex;
					m_iInkWellPosSelected = 0;
				}
				else
				{
					m_iInkWellPosSelected++;
					if (m_iInkWellPosSelected >= iInkWells)
					{
						m_iInkWellPosSelected = -1;
					}
				}
			}

			// Fires for every click that lands on a patch, then repaints so DrawPatch shows the
			// new selection.
			if (ePatchWantsToChangeInkwellRequest != null)
			{
				ePatchWantsToChangeInkwellRequest(m_iPatchSelected, m_iInkWellPosSelected);
			}

			this.Refresh();
		}
	}
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
namespace AlraLio.UI.Scalable.Control
{
	/// <summary>
	/// Description of PnlInkWells.
	/// </summary>
	public class PnlInkWells : ScalablePanel
	{
		private int m_iNumberOfInkWells;

		private void InitializeComponent()
		{
			// Initialize our docking panel
			ResourceManager	resources = new ResourceManager(typeof(PnlInkWells));
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PnlInkWells";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
		}
		
		public PnlInkWells()
		{
			// Initialize our component
			InitializeComponent();
			
			// Create our buttons
			CreateInkWellButtons();
		}
		
		// accessors
		[Description("The number of inkwell buttons in the inkwell panel"),
		RefreshProperties(RefreshProperties.Repaint),
		DefaultValue(0),
		Category("Layout"),
		ReadOnly(false)]
		
		public virtual int NumberOfInkWells
		{
			get
			{
				return m_iNumberOfInkWells;
			}
			
			set
			{
				// Buttons are rebuilt at once, so the panel must already be large enough when this
				// is set, or an exception is thrown.
				m_iNumberOfInkWells = value;
				CreateInkWellButtons();
			}
		}
		
		public void CreateInkWellButtons()
		{
			BtnInkWell	ctl = null;
			this.Controls.Clear();
			
			// A count of zero or less adds no buttons and throws nothing; the old buttons are
			// still cleared.
			for(int i = 0;i < m_iNumberOfInkWells;++i)
			{
				// Create an ink well button
				ctl = new BtnInkWell();
				
				// Evenly space these guys
				int iButtonWidth;
				int iButtonHeight;
				int iSpacingWidth;
				int iSpacingHeight;
				int iXPos;
				int iYPos;
				
				iButtonWidth = ctl.Size.Width;
				iButtonHeight = ctl.Size.Height;
				iSpacingWidth = 0;
				iSpacingHeight = 0;
				
				// Make sure we fit
				if(this.Size.Width < m_iNumberOfInkWells * iButtonWidth)
				{
					// Specifying an exception of type ApplicationException is the
					// preferred way for an application to create exceptions    
					throw new ApplicationException(String.Format("The panel width is too short for {0} inkwells",m_iNumberOfInkWells));
				}
				
				// The fit checks use the size of each newly created button.
				if(this.Size.Height < ctl.Size.Height)
				{
					// Specifying an exception of type ApplicationException is the
					// preferred way for an application to create exceptions    
					throw new ApplicationException("The panel height is too short for the inkwell buttons");
				}
				
				// Center the inkwells
				iSpacingWidth = ((this.Size.Width - m_iNumberOfInkWells * iButtonWidth) / (m_iNumberOfInkWells + 1));
				iSpacingHeight = (this.Size.Height - iButtonHeight) /2;
				
				// Integer division drops the remainder. For example, a 400 wide panel with four 72
				// wide wells gives (400 - 288) / 5 = 22, so the wells sit at 22, 116, 210 and 304.
				// A 100 high panel gives (100 - 90) / 2 = 5. Both are in the panel's client
				// coordinates, so the panel's own Location is not added.
				iXPos = iSpacingWidth * (i + 1) + (i * iButtonWidth);
				iYPos = iSpacingHeight;
				ctl.Location = new Point(iXPos, iYPos);
				
				// Add it to the control collection
				this.Controls.Add(ctl);
			}
		}
	}
}

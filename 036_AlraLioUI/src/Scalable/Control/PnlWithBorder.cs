using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace AlraLio.UI.Scalable.Control
{
	/// <summary>
	/// Summary description for PnlWithBorder.
	/// </summary>
	public class PnlWithBorder : ScalablePanel
	{

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PnlWithBorder));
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
			this.Name = "PnlWithBorder";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));

		}
		#endregion

		/// <summary>
		/// Size, font, background image and the other designer values come from this type's
		/// resource file.
		/// </summary>
		public PnlWithBorder()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#region Events
		/// <summary>
		/// override OnPaint so we can customize the border
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// The base paints the background first, so the border lines are drawn over it.
			base.OnPaint (e);

			SolidBrush brush = new SolidBrush(Color.Black);
			Pen pen = new Pen(brush);
			//draw top border
			e.Graphics.DrawLine(pen, 0 , 0, Size.Width ,0);
			
			//draw left border
			e.Graphics.DrawLine(pen, 0 , 0, 0, Size.Height);
			
			//draw bottom border
			e.Graphics.DrawLine(pen, 0 , Size.Height - 1, Size.Width - 1, Size.Height - 1);
	
			//draw right border
			e.Graphics.DrawLine(pen, Size.Width - 1 , 0, Size.Width - 1, Size.Height);
		}
		#endregion
	}
}

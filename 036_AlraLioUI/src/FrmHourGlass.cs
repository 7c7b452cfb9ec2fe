using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlraLio.UI
{
	/// <summary>
	/// Summary description for FormHourGlass.
	/// </summary>
	public class FrmHourGlass : Form
    {

        #region Member
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components;
        #endregion Member

        #region Constructor
        /// <summary>
        /// Instantiates a new instance of <see cref="FrmHourGlass"/>.
        /// </summary>
        public FrmHourGlass()
		{
			InitializeComponent();
		}
		#endregion

        #region Methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <remarks>Not safe to remove this.</remarks>
        protected override void Dispose(bool disposing)
		{
			// Components are disposed only on an explicit Dispose, not from the finalizer path.
			if (disposing  && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support -
        /// do not modify the contents of this method
        /// with the code editor.
        /// </summary>
        /// <remarks>Not safe to remove this.</remarks>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmHourGlass));
            AutoScaleMode = AutoScaleMode.None;
            AutoScaleBaseSize = new Size(5, 13);
            BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            ClientSize = new Size(136, 152);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FrmHourGlass";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "FrmHourGlass";
            TopMost = true;
            Load += new EventHandler(FrmHourGlass_Load);
        }

        #endregion Windows Form Designer generated code


        /// <summary>
        /// The top-left pixel colour is treated as the background and made see-through across the
        /// whole image. The image's corner must therefore be the backdrop colour.
        /// </summary>
        private void FrmHourGlass_Load(object sender, EventArgs e)
        {
            Bitmap b = (Bitmap)BackgroundImage;
            b.MakeTransparent(b.GetPixel(0, 0));
        }
        #endregion Methods
    }
}

using System.Drawing;
using System.Resources;
using System.Windows.Forms;


namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// designer code
    /// </summary>
    partial class PctrbxSolid
    {
    #region construction
        /// <summary>
        /// initialization code
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager resources = new ResourceManager(typeof(PctrbxSolid));

            this.Image = ((Image) (resources.GetObject("$this.Image")));
            this.Size = new Size(72, 63);
        }
    #endregion construction
    }
}

using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// Summary description for ScalableEditBox.
    /// </summary>
    public class ScalableEditBox : System.Windows.Forms.TextBox, IScalable
    {
        /// <summary>
        /// Only changes through SaveCurrentLocationAsOriginal, so Scale always measures from the
        /// same saved point; until that call it is (0,0).
        /// </summary>
        private Point m_originalLocation = new Point();

        /// <summary>
        /// The three font choices are combined in every setter, so a change to one keeps the other
        /// two.
        /// </summary>
        protected EFontSize m_EFontSize;
        protected EFontType m_EFontType;
        protected EFontStyle m_EFontStyle;

        /// <summary>
        /// Hidden from the property grid so the font is chosen through the AlraLio properties; the
        /// setter still writes straight to the base font.
        /// </summary>
        [Description("not used")]
        [Category("Layout")]
        [Browsable(false)]
        new public System.Drawing.Font Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }

        /// <summary>
        /// Property grid and QA tool don't like the return type of EFontStyle, so use the return type of Font
        /// </summary>
        [Description("The font for the button text")]
        [Category("Font")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [ReadOnly(true)]
        public virtual System.Drawing.Font AlraLioFont
        {
            // Read-only in the grid; it shows the font built from the size, type and style choices
            // rather than holding its own value.
            get { return Font; }
            set { Font = value; }
        }

        /// <summary>
        /// Allows you to set the font size for this edit box
        /// </summary>
        [Description("The font size for the button text")]
        [Category("Font")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [ReadOnly(false)]
        public virtual EFontSize AlraLioFontSize
        {
            get { return m_EFontSize; }
            set
            {
                m_EFontSize = value;
                // Reads the getters after the field is set, so the new size is passed together
                // with the current type and style.
                Font = ScalableFontFactory.CreateFont(
                    this.AlraLioFontType,
                    this.AlraLioFontSize,
                    this.AlraLioFontStyle);
            }
        }

        /// <summary>
        /// Allows you to set the font type for this edit box
        /// </summary>
        [Description("The font type for the button text")]
        [Category("Font")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [DefaultValue(EFontType.USER)]
        [ReadOnly(false)]
        public virtual EFontType AlraLioFontType
        {
            get { return m_EFontType; }
            set
            {
                m_EFontType = value;
                // Same rebuild as the size setter, with the new type.
                Font = ScalableFontFactory.CreateFont(
                    this.AlraLioFontType,
                    this.AlraLioFontSize,
                    this.AlraLioFontStyle);
            }
        }

        /// <summary>
        /// Allows you to set the font style for this edit box
        /// </summary>
        [Description("The font style for the button text")]
        [Category("Font")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [DefaultValue(EFontStyle.BOLD)]
        [ReadOnly(false)]
        public virtual EFontStyle AlraLioFontStyle
        {
            get { return m_EFontStyle; }
            set
            {
                m_EFontStyle = value;
                // Same rebuild as the size setter, with the new style.
                Font = ScalableFontFactory.CreateFont(
                    this.AlraLioFontType,
                    this.AlraLioFontSize,
                    this.AlraLioFontStyle);
            }
        }

        /// <summary>
        /// Moves and resizes the edit box based on screen resolution.
        /// </summary>
        public void Scale()
        {
            // Location comes from the saved original, so calling Scale again gives the same
            // position.
            this.Location = ScreenResolution.GetAdjustedLocation(GetOriginalLocation());
            // Size comes from the current client size, so each call scales again on top of the
            // last result.
            this.ClientSize = ScreenResolution.GetAdjustedSize(this.ClientSize.Width, this.ClientSize.Height);
        }

        /// <summary>
        /// Gets control's original location.
        /// </summary>
        /// <returns></returns>
        public Point GetOriginalLocation()
        {
            return m_originalLocation;
        }

        /// <summary>
        /// Saves the current location as the original location.
        /// </summary>
        public void SaveCurrentLocationAsOriginal()
        {
            m_originalLocation = new Point(Location.X, Location.Y);
        }
    }
}

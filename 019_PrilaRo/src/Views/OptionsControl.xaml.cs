using WelroLio.UI.Views;

namespace PrilaRo.Views
{
    /// <summary>
    /// The options control.
    /// </summary>
    public partial class OptionsControl : ModelReferencingControlBase, IOptionsView
    {
        #region CTOR / DTOR

        /// <summary>
        /// Creates a new instance of this class.
        /// </summary>
        public OptionsControl()
        {
            // All behavior of this control comes from its markup and the base class.
            InitializeComponent();
        }
        #endregion
       
    }
}

using System.Windows;
using System.Windows.Controls;
using PrilaRo.Core;
using PrilaRo.Core.ZenviraLive;
using PrilaRo.Properties;
using WelroLio.UI.Views;
using WelroLio.UI.Core;

namespace PrilaRo.Views.ZenviraLive
{
    /// <summary>
    /// Interaction logic for ZenviraLiveListUpdatesDialog.xaml
    /// </summary>
    public partial class ZenviraLiveListUpdatesDialog : ModelReferencingWindowBase, IZenviraLiveListUpdatesView
    {
        #region Constructors

        public ZenviraLiveListUpdatesDialog()
        {
            InitializeComponent();
        }

        #endregion Constructors

        /// <summary>
        /// Convenience accessor; prevents some casting in code behind(s).
        /// </summary>
        public IZenviraLiveListUpdatesViewModel TypedModel
        {
            // If DataContext is null this returns null. A DataContext of any other type throws
            // InvalidCastException.
            get { return (IZenviraLiveListUpdatesViewModel) DataContext; }
        }
    }
}

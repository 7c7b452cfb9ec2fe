using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using WelroLio.Core.Config;
using WelroLio.UI.Core;
using WelroLio.UI.Wizard;

namespace PrilaRo.Views
{
    /// <summary>
    /// Interaction logic for MeasurementDeviceWizardControl.xaml
    /// </summary>
    public partial class MeasurementDeviceWizardControl : WizardControlBase, IMeasurementDeviceWizardView
    {
        #region CTOR / DTOR
        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementDeviceWizardControl"/> class.
        /// </summary>
        public MeasurementDeviceWizardControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Shows the wizard view.
        /// </summary>
        public void ShowWizardView()
        {
            var contentControlHelper = InjectionContainerHolder.GetInstance<IControlHelper>();
            // The toggle button lives inside the content control's template, so it is looked up
            // through the content presenter by name; when the template is not applied yet it is
            // not found and nothing opens.
            var toggleButton = contentControlHelper.FindControlInContentControl<ToggleButton>(_contentControl, "contentPresenter", "_toggleButton");
            if (toggleButton != null)
            {
                toggleButton.IsChecked = true;
            }
        }
        #endregion
    }
}

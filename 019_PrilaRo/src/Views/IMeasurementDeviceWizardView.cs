using WelroLio.UI.Wizard;

namespace PrilaRo.Views
{
    /// <summary>
    /// View for the measurement device wizard.
    /// </summary>
    public interface IMeasurementDeviceWizardView : IWizardControlBase
    {
        /// <summary>
        /// Shows the wizard view.
        /// </summary>
        void ShowWizardView();
    }
}

using System.Windows.Media.Imaging;
using WelroLio.UI.Wizard;

namespace PrilaRo.Views
{
    /// <summary>
    /// View model for the measurement device wizard.
    /// </summary>
    public interface IMeasurementDeviceWizardViewModel : IWizardControllerViewModelBase, IWizardControllerViewModel
    {
        /// <summary>
        /// Gets the image of the current device.
        /// </summary>
        BitmapSource DeviceImage { get; }

        /// <summary>
        /// Gets a value indicating if the calibration warning should be shown.
        /// </summary>
        bool ShouldShowCalibrationWarning { get; }
    }
}

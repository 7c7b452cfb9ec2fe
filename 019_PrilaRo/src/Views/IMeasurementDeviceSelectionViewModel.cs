using System.Collections.Generic;
using WelroLio.Core.Device;
using WelroLio.UI.Core;
using WelroLio.UI.Wizard;

namespace PrilaRo.Views
{
    /// <summary>
    /// View model for selecting a measurement device.
    /// </summary>
    public interface IMeasurementDeviceSelectionViewModel : IWizardPageViewModelBase
    {
        /// <summary>
        /// Gets the list of device groups to display.
        /// </summary>
        IList<DeviceInfoGroup> DeviceGroups { get; }

        /// <summary>
        /// Gets or sets the selected device.
        /// </summary>
        ListInfoItem<IDevice> SelectedDevice { get; set; }

        /// <summary>
        /// Gets a value indicating if a device is selected.
        /// </summary>
        bool HasSelectedDevice { get; }
    }
}

/*
 * One export-menu entry for a mobile device found by the service listener. Its display text
 * combines the service's app name and device name. Its command opens the CMYK export dialog,
 * configured with that device's name, host and port. Configure only stores Palette and
 * LightingSpec, and the export does not read them.
 */
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Composite.Presentation.Commands;
using PrilaRo.Core.Mobile;
using PrilaRo.Properties;
using WelroLio.Core.ColorObjects;
using WelroLio.UI.Core;
using WelroLio.UI.Models;
using WelroLio.UI.ImportExport;

namespace PrilaRo.Views
{
    public class ExportCmykToDeviceCommandItem : ViewModelBase, IExportCmykToDeviceCommandItem
    {
        private readonly IAppDialogShower _appDialogShower;
        private DelegateCommand<object> _exportCommand;

        public ExportCmykToDeviceCommandItem(IBonjourServiceInfo serviceInfo, IAppDialogShower appDialogShower)
        {
            ServiceInfo = serviceInfo;
            _appDialogShower = appDialogShower;
        }

        public IBonjourServiceInfo ServiceInfo { get; private set; }

        /// <summary>
        /// Never a separator, since this entry always stands for a device.
        /// </summary>
        public bool IsSeparator { get { return false; } }

        public string DisplayName
        {
            get
            {
                return string.Format(Resources.ZenviraCmykExportCommandItem_DisplayName, ServiceInfo.AppName,
                                  ServiceInfo.DeviceName);
            }
        }

        public override string ToString()
        {
            return DisplayName;
        }

        public Image Icon { get; set; }

        public ICommand ExportCommand
        {
            // The command is created on first read and then reused.
            get { return _exportCommand ?? (_exportCommand = new DelegateCommand<object>(ExportToDevice)); }
        }

        private void ExportToDevice(object arg)
        {
            // The callback passes the service's device name, host name and port to the dialog's
            // view model.
            _appDialogShower.CreateAndShowDialogFor<IExportCmykToDeviceViewModel>(viewModel =>
                                                               viewModel.Configure(ServiceInfo.DeviceName,
                                                                                   ServiceInfo.HostName,
                                                                                   ServiceInfo.Port));
        }

        #region IAppExportCommandItem Members

        /// <summary>
        /// Always null: this item offers no palette targets.
        /// </summary>
        public ObservableCollection<IAppExportCommandPaletteTarget> PaletteTargets { get { return null; } }

        #endregion

        public IPalette Palette { get; private set; }
        public IColorSpec LightingSpec { get; private set; }

        public void Configure(IPalette palette, IColorSpec lightingSpec)
        {
            Palette = palette;
            LightingSpec = lightingSpec;
        }
    }
}

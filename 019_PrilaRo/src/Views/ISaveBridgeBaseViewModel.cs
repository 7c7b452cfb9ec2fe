using PrilaRo.Core;
using WelroLio.Core.ColorObjects;
using PrilaRo.Core.Export.Params.BoardBuilder;
using PrilaRo.Core.Processing.Adapters;
using PrilaRo.Core.Processing.Report;
using System.Windows.Input;
using WelroLio.UI.ImportExport;
using WelroLio.UI.Models;
using PrilaRo.Core.Export;
using PrilaRo.Core.Properties;

namespace PrilaRo.Views
{
    /// <summary>
    /// Encapsulation of the menu behavior and data exposed by .
    /// </summary>
    public interface ISaveBridgeBaseViewModel : IPaletteSelectionTrackingViewModelBase
    {
        /// <summary>
        /// Gets the command that opens the save bridge base dialog.
        /// </summary>
        ICommand SaveBridgeCommand { get; }
    }
}

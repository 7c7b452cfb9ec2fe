using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Input;
using PrilaRo.Core.Social;
using PrilaRo.Properties;
using WelroLio.Core.ColorObjects;
using WelroLio.UI.Core;
using WelroLio.UI.ImportExport;
using WelroLio.UI.Models;

namespace PrilaRo.Views
{
    /// <summary>Contract of the SocialExportCommandItem class.</summary>
    public interface ISocialExportCommandItem : IAppExportCommandItem
    {
    }

    /// <summary>
    /// The app export menu's entry that sends the palette to other users of the social service (its
    /// upload window); it needs a palette and a signed-in user.
    /// </summary>
    public class SocialExportCommandItem : ViewModelBase, ISocialExportCommandItem
    {
        private readonly ICommandHandler _commandHandler;
        private readonly IAppDialogShower _appDialogShower;
        private readonly ISocialUtility _socialUtility;
        private ICommand _exportCommand;

        public SocialExportCommandItem(ICommandHandler commandHandler, IAppDialogShower appDialogShower, ISocialUtility socialUtility)
        {
            _commandHandler = commandHandler;
            _appDialogShower = appDialogShower;
            _socialUtility = socialUtility;
            _socialUtility.SignInStatusChanged += () => _commandHandler.RaiseCanExecuteChanged(ExportCommand);
        }

        public bool IsSeparator { get { return false; } }

        public string DisplayName
        {
            get { return Resources.SocialExportCommandItem_DisplayName; }
        }

        public Image Icon { get; set; }

        public ICommand ExportCommand
        {
            get { return _exportCommand ?? (_exportCommand = _commandHandler.CreateCommand(Export, CanExport)); }
        }

        private bool CanExport(object arg)
        {
            return Palette != null && _socialUtility.IsSignedIn;
        }

        private void Export(object arg)
        {
            IPalette palette = Palette;
            _appDialogShower.CreateAndShowDialogFor<ISocialUploadPaletteViewModel>(viewModel => viewModel.Palette = palette);
        }

        public ObservableCollection<IAppExportCommandPaletteTarget> PaletteTargets { get { return null; } }

        public IPalette Palette { get; private set; }
        public IColorSpec LightingSpec { get; private set; }

        public void Configure(IPalette palette, IColorSpec lightingSpec)
        {
            Palette = palette;
            LightingSpec = lightingSpec;
            _commandHandler.RaiseCanExecuteChanged(ExportCommand);
        }
    }
}

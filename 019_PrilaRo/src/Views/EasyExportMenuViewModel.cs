/*
 * Easy export menu view model that takes its launch origin from the view and adds one visibility
 * rule on top of EasyExportBaseViewModel, using the app-level model.
 */
using PrilaRo.Core.ZenviraLive;
using PrilaRo.Views.EasyExport;
using WelroLio.Core.Config;
using WelroLio.Core.Models;
using WelroLio.Core.Utility;
using WelroLio.UI.Core;

namespace PrilaRo.Views
{
    public class EasyExportMenuViewModel : EasyExportBaseViewModel<IEasyExportMenuView>, IEasyExportMenuViewModel
    {
        readonly IAppLevelModel _appLevelModel;

        public EasyExportMenuViewModel(IEasyExportMenuView view,
            IZenviraLiveUpdateProcessor updateProcessor,
            IAppDialogShower appDialogShower,
            IEasyExportContextModel easyExportContext,
            ICommandHandler commandHandler,
            IPaletteListModelDelayedSubscriber paletteListModelDelayedSubscriber,
            ILogger logger,
            IAppLevelModel appLevelModel)
            : base(view, updateProcessor, appDialogShower, easyExportContext, commandHandler, paletteListModelDelayedSubscriber, logger)
        {
            _appLevelModel = appLevelModel;
        }

        protected override EasyExportLaunchOrigin LaunchOrigin
        {
            get { return View.LaunchOrigin; }
        }

        public bool CanShowEasyExport
        {
            get
            {
                // The menu can be shown when the app-level model allows easy export. A Welcome
                // launch shows it regardless of that setting.
                return _appLevelModel.IsEasyExportAllowed || LaunchOrigin == EasyExportLaunchOrigin.Welcome;
            }
        }
    }
}

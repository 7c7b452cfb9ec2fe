using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows;
using TwilightPlugin;
using WelroLio.Core.Config;
using WelroLio.Core.Config.AppLevelModel;
using WelroLio.UI.Core;

namespace WelroLio.Core.Utility
{
    /// <summary>
    /// Checks for a newer version of the application with the auto-updater (TwilightPlugin), which
    /// reads the application's appcast and shows its own windows. The appcast address is the
    /// application setting "UpdateAppcastUrl", by default the update page of the application level's
    /// company site.
    /// </summary>
    [InjectedSingleton]
    public class UpdateUtility : IUpdateUtility, IUpdateSettingsProvider
    {
        private static readonly OptionItem<string> UpdateAppcastUrl = new OptionItem<string>("UpdateAppcastUrl", null, false, true);

        private readonly IAppLevelModel _appLevelModel;
        private readonly IOptionsModel _optionsModel;
        private readonly IAppQuitRequestTracker _appQuitRequestTracker;
        private readonly IDialogShower _dialogShower;
        private readonly ILogger _logger;
        private Updater _updater;

        public UpdateUtility(IAppLevelModel appLevelModel, IOptionsModel optionsModel, IAppQuitRequestTracker appQuitRequestTracker,
            IDialogShower dialogShower, ILogger logger)
        {
            _appLevelModel = appLevelModel;
            _optionsModel = optionsModel;
            _appQuitRequestTracker = appQuitRequestTracker;
            _dialogShower = dialogShower;
            _logger = logger;
        }

        /// <summary>
        /// A check the user asked for is forced (the updater checks even if it checked lately) and
        /// reports a failure; the check at start only logs it.
        /// </summary>
        public void CheckForUpdates(bool isUserInitiated)
        {
            try
            {
                if (_updater == null)
                {
                    _updater = new Updater(this);
                }
                _updater.CheckForUpdates(isUserInitiated);
            }
            catch (Exception exc)
            {
                if (!(exc is ApplicationException || exc is DllNotFoundException || exc is EntryPointNotFoundException))
                {
                    throw;
                }
                _logger.ErrorFormat("Could not check for updates: {0}", exc);
                if (isUserInitiated)
                {
                    _dialogShower.ShowErrorDialog(string.Format(WelroLio.Properties.Resources.Error_BasicAppErrorMessage, exc.Message));
                }
            }
        }

        /// <summary>
        /// No update starts while the application is quitting.
        /// </summary>
        public bool IsApplicationBusy(object userState)
        {
            return _appQuitRequestTracker.WasQuitRequested;
        }

        public void UpdateCheckFinished(object userState)
        {
            _logger.Info("Update check finished");
        }

        public string GetAppcastUrl()
        {
            return _optionsModel.GetValue(UpdateAppcastUrl)
                ?? string.Format("{0}/{1}/appcast.xml", _appLevelModel.CompanyUrl, _appLevelModel.GetCustomValue<string>(AppLevelItems.AppLevelUrlAbbreviation));
        }

        public Window GetMainWindow()
        {
            return Application.Current == null ? null : Application.Current.MainWindow;
        }

        public Icon GetApplicationIcon()
        {
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            return entryAssembly == null ? null : Icon.ExtractAssociatedIcon(entryAssembly.Location);
        }

        public int GetLanguageId()
        {
            return CultureInfo.CurrentUICulture.LCID;
        }

        public void DebuggingMessageReceived(string message)
        {
            _logger.Debug(message);
        }
    }
}

using System;
using System.ComponentModel;
using System.IO;
using WelroLio.Core.Config;
using WelroLio.Core.Config.AppLevelModel;
using WelroLio.UI.Core;

namespace WelroLio.Core.Utility
{
    /// <summary>
    /// Opens a help document of the application folder with the program the system has for it. The
    /// path format (relative to the application folder) takes the two-letter language of the user
    /// interface; the English document stands in for a language that has none.
    /// </summary>
    [InjectedSingleton]
    public class HelpDocLauncher : IHelpDocLauncher
    {
        private const string FallbackCultureAbbreviation = "en";

        private readonly IAppLevelModel _appLevelModel;
        private readonly ICultureUtility _cultureUtility;
        private readonly IProcessUtility _processUtility;
        private readonly IDialogShower _dialogShower;
        private readonly ILogger _logger;

        public HelpDocLauncher(IAppLevelModel appLevelModel, ICultureUtility cultureUtility, IProcessUtility processUtility,
            IDialogShower dialogShower, ILogger logger)
        {
            _appLevelModel = appLevelModel;
            _cultureUtility = cultureUtility;
            _processUtility = processUtility;
            _dialogShower = dialogShower;
            _logger = logger;
        }

        /// <summary>
        /// The application's own help document (named by the application level).
        /// </summary>
        public void LaunchDocument(bool shouldShowErrors)
        {
            LaunchDocument(_appLevelModel.GetCustomValue<string>(AppLevelItems.HelpDocumentRelativePathFormat), shouldShowErrors);
        }

        public void LaunchDocument(string documentPathFormat, bool shouldShowErrors)
        {
            string documentPath = GetDocumentPath(documentPathFormat, _cultureUtility.CurrentCultureAbbreviation);
            if (!File.Exists(documentPath))
            {
                documentPath = GetDocumentPath(documentPathFormat, FallbackCultureAbbreviation);
            }

            if (!File.Exists(documentPath))
            {
                ReportError(string.Format(WelroLio.Properties.Resources.HelpDocLauncher_DocumentNotFound, documentPath), shouldShowErrors);
                return;
            }
            try
            {
                _processUtility.LaunchProcess(documentPath);
            }
            catch (Win32Exception exc)
            {
                // No program opens documents of this kind.
                ReportError(exc.Message, shouldShowErrors);
            }
        }

        private void ReportError(string message, bool shouldShowErrors)
        {
            _logger.ErrorFormat("Could not open the help document: {0}", message);
            if (shouldShowErrors)
            {
                _dialogShower.ShowErrorDialog(message);
            }
        }

        private static string GetDocumentPath(string documentPathFormat, string cultureAbbreviation)
        {
            // The formats use Windows separators.
            string relativePath = string.Format(documentPathFormat, cultureAbbreviation).Replace('\\', Path.DirectorySeparatorChar);
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relativePath);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using NUnit.Framework;
using WelroLio.Core.Config;
using WelroLio.Core.Config.AppLevelModel;

namespace WelroLio.Core.Utility
{
    [TestFixture]
    public class TestHelpDocLauncher
    {
        private class GermanCulture : ICultureUtility
        {
            public string CurrentCultureAbbreviation { get { return "de"; } }
            public CultureInfo CurrentThreadCulture { get { return new CultureInfo("de-DE"); } }
            public void SetConfiguredCulture(Action<CultureInfo> applyCulture) { }
        }

        private class RecordingProcessUtility : IProcessUtility
        {
            public readonly List<string> LaunchedPaths = new List<string>();
            public string ComputerName { get { return "test"; } }
            public int ExecProcessRedirectOutput(string exePath, string arguments) { return 0; }
            public void LaunchExplorerToFolderPath(string folderPath) { }

            public void LaunchProcess(string path)
            {
                LaunchedPaths.Add(path);
            }
        }

        private class AppLevel : AppLevelModelPluginBase
        {
            public AppLevel(string helpDocumentFormat)
            {
                AddCustomValue(AppLevelItems.HelpDocumentRelativePathFormat, helpDocumentFormat);
            }

            public override string Title { get { return "Test"; } }
            public override string SuiteTitle { get { return "Test"; } }
        }

        [Test]
        public void OpensTheHelpDocumentOfTheUsersLanguageElseTheEnglishOneElseNothing()
        {
            // The formats are relative to the application folder.
            string folderName = "HelpTest" + Guid.NewGuid().ToString("N");
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folderName);
            Directory.CreateDirectory(folder);
            RecordingProcessUtility processUtility = new RecordingProcessUtility();
            HelpDocLauncher launcher = new HelpDocLauncher(new AppLevel(folderName + @"\Help_{0}.pdf"), new GermanCulture(), processUtility, null, new LogWrapper(null));
            try
            {
                launcher.LaunchDocument(false);
                Assert.IsEmpty(processUtility.LaunchedPaths);

                string english = Path.Combine(folder, "Help_en.pdf");
                File.WriteAllText(english, "%PDF-1.4");
                launcher.LaunchDocument(false);
                string german = Path.Combine(folder, "Help_de.pdf");
                File.WriteAllText(german, "%PDF-1.4");
                launcher.LaunchDocument(false);

                CollectionAssert.AreEqual(new[] { english, german }, processUtility.LaunchedPaths);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}

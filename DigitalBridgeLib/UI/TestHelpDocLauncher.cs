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

        private string _folderName;
        private RecordingProcessUtility _processUtility;
        private HelpDocLauncher _launcher;

        [SetUp]
        public void SetUp()
        {
            // The formats are relative to the application folder.
            _folderName = "HelpTest" + Guid.NewGuid().ToString("N");
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _folderName));
            _processUtility = new RecordingProcessUtility();
            _launcher = new HelpDocLauncher(new AppLevel(_folderName + @"\Help_{0}.pdf"), new GermanCulture(), _processUtility, null, new LogWrapper(null));
        }

        [TearDown]
        public void TearDown()
        {
            Directory.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _folderName), true);
        }

        private string CreateDocument(string fileName)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _folderName, fileName);
            File.WriteAllText(path, "%PDF-1.4");
            return path;
        }

        [Test]
        public void OpensTheHelpDocumentOfTheUsersLanguage()
        {
            CreateDocument("Help_en.pdf");
            string german = CreateDocument("Help_de.pdf");

            _launcher.LaunchDocument(false);

            CollectionAssert.AreEqual(new[] { german }, _processUtility.LaunchedPaths);
        }

        [Test]
        public void OpensTheEnglishDocumentWhenTheLanguageHasNone()
        {
            string english = CreateDocument("Manual_en.pdf");

            _launcher.LaunchDocument(_folderName + @"\Manual_{0}.pdf", false);

            CollectionAssert.AreEqual(new[] { english }, _processUtility.LaunchedPaths);
        }

        [Test]
        public void OpensNothingWhenTheDocumentIsMissing()
        {
            _launcher.LaunchDocument(false);

            Assert.IsEmpty(_processUtility.LaunchedPaths);
        }
    }
}

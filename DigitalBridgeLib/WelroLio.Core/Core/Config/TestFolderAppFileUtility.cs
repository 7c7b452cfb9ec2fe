using System.IO;

namespace WelroLio.Core.Config
{
    /// <summary>
    /// For the tests: the application's folders, each a sub-folder (named after it) of a temporary
    /// folder; the system palettes in its "System" folder.
    /// </summary>
    public class TestFolderAppFileUtility : IAppFileUtility
    {
        private readonly string _root;

        public TestFolderAppFileUtility(string root)
        {
            _root = root;
            SystemPalettesFolderPath = Path.Combine(root, "System");
        }

        public string GetSpecialAppFolder(SpecialAppFolder folder)
        {
            return GetSpecialAppFolder(folder, null, false);
        }

        public string GetSpecialAppFolder(SpecialAppFolder folder, string subFolder, bool shouldCreate)
        {
            string path = Path.Combine(_root, folder.ToString(), subFolder ?? string.Empty);
            if (shouldCreate)
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        public string AppliedUpdatesFilePath { get { return GetSpecialAppFolder(SpecialAppFolder.UserDataLocation, "AppliedUpdates", false); } }
        public string CachedUpdatesFilePath { get { return GetSpecialAppFolder(SpecialAppFolder.UserDataLocation, "CachedUpdates", false); } }
        public string ConflictPalettesPath { get { return GetSpecialAppFolder(SpecialAppFolder.UserDataLocation, "ConflictPalettes", false); } }
        public string DownloadedPalettesFolderPath { get { return GetSpecialAppFolder(SpecialAppFolder.UserDataLocation, "DownloadedPalettes", true); } }
        public string SystemPalettesFolderPath { get; set; }
    }
}

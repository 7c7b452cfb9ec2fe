using System.IO;
using System.Windows.Forms;
using AlraLio.Localization;
using AlraLio.Utility.Globalization;

namespace ATSIICore.Globalization
{
	public class TranslatedFileFinderBuilder
	{
        private const string DEV_LANG_ROOT = "\\ST\\";
        private const string BELRERO_LANG_DEV_FOLDER = @"IntelliTrax\Belrero-Languages";
        private const string CTX_BELRERO_LANG_DEV_FOLDER = @"IntelliTrax\Belrero_CTX-Languages";
        private const string ITX_LANG_DEV_FOLDER = @"IntelliTrax\Languages";
        private const string CTX_LANG_DEV_FOLDER = @"IntelliTrax\CTX_Languages";
        
        private static TranslatedFileFinder _sTranslatedFileFinder;
		/// <summary>
		/// Built once and cached, so later changes to CultureManager.Culture have no effect on the
		/// finder. The cache is not locked.
		/// </summary>
		public static TranslatedFileFinder GetTranslatedFileFinder()
		{
			if (_sTranslatedFileFinder == null)
			{
				var appDir = GetDefaultDirectory();
                var engDir = appDir + "\\en";
                _sTranslatedFileFinder = new TranslatedFileFinder(CultureManager.Culture, appDir, engDir);
			}
			return _sTranslatedFileFinder;
		}

		/// <summary>
		/// Gets the default language directory. If the en directory is not in the 
		/// application directory, it will assume that it's in development mode and
		/// return the languages directory under the development root on the same drive.
		/// </summary>
		public static string GetDefaultDirectory()
		{
            //First check that we're in the appropriate production environment 
            //if so, we're done.
            var applicationDirectory = Application.StartupPath;
            var englishDirectory = new DirectoryInfo(applicationDirectory + "\\en");
            // The presence of an "en" folder next to the executable is what marks a production
            // install.
            if (englishDirectory.Exists)
            {
                return applicationDirectory;
            }

			var auiUtility = new AUIUtility(
				new BelreroApplicationLevel(),
				ApplicationOptions.ApplicationType);
			// Keeps only the drive, e.g. "C:\App" gives "C:\ST\". This assumes a path that starts
			// with a drive letter.
			var rootFolder = applicationDirectory.Substring(0, 2) + DEV_LANG_ROOT; // drive letter only
			return GetLanguageDirectory(auiUtility.IsBelreroApplication(), ApplicationOptions.IsCapricorn(), rootFolder);
		}

        /// <summary>
        /// Belrero is checked before Capricorn. A Capricorn Belrero application uses the CTX
        /// Belrero folder.
        /// </summary>
        public static string GetLanguageDirectory(bool bIsBelrero, bool bIsCapricorn, string rootFolder)
        {
            if (bIsBelrero)
            {
                if (bIsCapricorn)
                {
                    return rootFolder + CTX_BELRERO_LANG_DEV_FOLDER;
                }
                return rootFolder + BELRERO_LANG_DEV_FOLDER;
            }
            if (bIsCapricorn)
                return rootFolder + CTX_LANG_DEV_FOLDER;
            return rootFolder + ITX_LANG_DEV_FOLDER;
        }
	}
}

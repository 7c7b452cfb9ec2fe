using System;
using System.IO;
using WelroLio.Core.Utility;

namespace WelroLio.Core.Config
{
    /// <summary>The application's own folders.</summary>
    public enum SpecialAppFolder
    {
        /// <summary>The user's data folder (palettes, options).</summary>
        UserDataLocation,
        /// <summary>The machine-local settings folder.</summary>
        SoftwareSettingSequel,
        Log,
        Temp
    }

    public interface IAppFileUtility
    {
        string GetSpecialAppFolder(SpecialAppFolder folder);
        /// <summary>The folder, or its sub-folder when subFolder is given; created when shouldCreate.</summary>
        string GetSpecialAppFolder(SpecialAppFolder folder, string subFolder, bool shouldCreate);
        /// <summary>The folder (in the user data folder) of applied updates: the ZenviraLive palettes.</summary>
        string AppliedUpdatesFilePath { get; }
        /// <summary>The folder (in the user data folder) of downloaded, not yet applied updates.</summary>
        string CachedUpdatesFilePath { get; }
        string ConflictPalettesPath { get; }
        /// <summary>The folder (in the user data folder) of the received palettes; created when missing.</summary>
        string DownloadedPalettesFolderPath { get; }
        /// <summary>The folder of the palettes shipped with the application (relative to the application folder).</summary>
        string SystemPalettesFolderPath { get; set; }
    }

    [InjectedSingleton]
    public class AppFileUtility : IAppFileUtility
    {
        public const string AppFolderName = "WelroLio";

        public AppFileUtility()
        {
            SystemPalettesFolderPath = Path.Combine("Resources", "FanDecks");
        }

        public string GetSpecialAppFolder(SpecialAppFolder folder)
        {
            return GetSpecialAppFolder(folder, null, false);
        }

        public string GetSpecialAppFolder(SpecialAppFolder folder, string subFolder, bool shouldCreate)
        {
            string path;
            switch (folder)
            {
                case SpecialAppFolder.UserDataLocation:
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), AppFolderName);
                    break;
                case SpecialAppFolder.SoftwareSettingSequel:
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), AppFolderName);
                    break;
                case SpecialAppFolder.Log:
                    path = Path.Combine(GetSpecialAppFolder(SpecialAppFolder.UserDataLocation), "Logs");
                    break;
                case SpecialAppFolder.Temp:
                    path = Path.Combine(Path.GetTempPath(), AppFolderName);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("folder");
            }
            if (!string.IsNullOrEmpty(subFolder))
            {
                path = Path.Combine(path, subFolder);
            }
            if (shouldCreate && !Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        public string AppliedUpdatesFilePath
        {
            get { return GetSpecialAppFolder(SpecialAppFolder.UserDataLocation, "AppliedUpdates", false); }
        }

        public string CachedUpdatesFilePath
        {
            get { return GetSpecialAppFolder(SpecialAppFolder.UserDataLocation, "CachedUpdates", false); }
        }

        public string ConflictPalettesPath
        {
            get { return GetSpecialAppFolder(SpecialAppFolder.UserDataLocation, "ConflictPalettes", false); }
        }

        public string DownloadedPalettesFolderPath
        {
            get { return GetSpecialAppFolder(SpecialAppFolder.UserDataLocation, "DownloadedPalettes", true); }
        }

        public string SystemPalettesFolderPath { get; set; }
    }

    /// <summary>
    /// Starts the product's display-colour engine ("Prism").
    /// </summary>
    public interface IPrismBootstapper
    {
        /// <summary>False when the engine cannot run on this machine.</summary>
        bool InitializePrism();
    }
}

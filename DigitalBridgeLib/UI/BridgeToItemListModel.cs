using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.Utility;

namespace WelroLio.Core.Models
{
    /// <summary>
    /// The ICC profiles (.icc, .icm) of the profiles folder ("Profiles" in the user data folder)
    /// as bridge items, named after their files; the CMYK ones are those whose profile header
    /// names the CMYK colour space. The folder is watched: a change raises BridgeToItemsListChanged.
    /// </summary>
    [InjectedSingleton]
    public class BridgeToItemListModel : IBridgeToItemListModel
    {
        public const string ProfilesFolderName = "Profiles";
        private const int ColorSpaceOffset = 16;
        private const string CmykColorSpace = "CMYK";

        private readonly string _folderPath;
        private readonly IDelegateHelper _delegateHelper;
        private readonly ILogger _logger;
        private readonly FileSystemWatcher _watcher;
        private List<ProfileRecord> _profiles;
        private List<ProfileRecord> _cmykProfiles;

        public BridgeToItemListModel(IAppFileUtility appFileUtility, IDelegateHelper delegateHelper, ILogger logger)
        {
            _delegateHelper = delegateHelper;
            _logger = logger;
            _folderPath = appFileUtility.GetSpecialAppFolder(SpecialAppFolder.UserDataLocation, ProfilesFolderName, true);
            ReadProfiles();
            _watcher = new FileSystemWatcher(_folderPath);
            _watcher.Created += (sender, e) => OnFolderChanged();
            _watcher.Deleted += (sender, e) => OnFolderChanged();
            _watcher.Changed += (sender, e) => OnFolderChanged();
            _watcher.Renamed += (sender, e) => OnFolderChanged();
            _watcher.EnableRaisingEvents = true;
        }

        public event Action BridgeToItemsListChanged;

        public IList<INamedBridgeItem> BridgeToItems
        {
            get { return _profiles.Cast<INamedBridgeItem>().ToList(); }
        }

        public IList<INamedBridgeItem> CmykBridgeToItems
        {
            get { return _cmykProfiles.Cast<INamedBridgeItem>().ToList(); }
        }

        private void OnFolderChanged()
        {
            ReadProfiles();
            _delegateHelper.Invoke(BridgeToItemsListChanged);
        }

        private void ReadProfiles()
        {
            List<ProfileRecord> profiles = new List<ProfileRecord>();
            List<ProfileRecord> cmykProfiles = new List<ProfileRecord>();
            foreach (string filePath in Directory.GetFiles(_folderPath).OrderBy(path => path, StringComparer.OrdinalIgnoreCase))
            {
                string extension = Path.GetExtension(filePath);
                if (!string.Equals(extension, ".icc", StringComparison.OrdinalIgnoreCase) && !string.Equals(extension, ".icm", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                ProfileRecord profile = new ProfileRecord(Path.GetFileNameWithoutExtension(filePath), filePath);
                profiles.Add(profile);
                if (ReadColorSpace(filePath) == CmykColorSpace)
                {
                    cmykProfiles.Add(profile);
                }
            }
            _profiles = profiles;
            _cmykProfiles = cmykProfiles;
        }

        /// <summary>The data colour space signature of the profile header, or null when it can't be read.</summary>
        private string ReadColorSpace(string filePath)
        {
            try
            {
                using (FileStream stream = File.OpenRead(filePath))
                {
                    byte[] signature = new byte[4];
                    stream.Seek(ColorSpaceOffset, SeekOrigin.Begin);
                    return stream.Read(signature, 0, signature.Length) == signature.Length ? Encoding.ASCII.GetString(signature) : null;
                }
            }
            catch (IOException exc)
            {
                _logger.ErrorFormat("Could not read the profile [{0}]: {1}", filePath, exc.Message);
                return null;
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Colorimetry;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.ImportExport.AppExport;
using WelroLio.Core.Utility;
using WelroLio.UI.ImportExport;

namespace WelroLio.Core.ImportExport
{
    /// <summary>
    /// Where and how an application export plugin writes: the file format (option id and
    /// extension) and the user's own export paths.
    /// </summary>
    [Serializable]
    public class AppExportPluginPathConfig
    {
        public AppExportPluginPathConfig()
        {
            CustomExportPaths = new List<string>();
        }

        public AppExportPluginPathConfig(string fileExtension)
            : this()
        {
            FileExtension = fileExtension;
        }

        public string FileExtension { get; set; }
        public string FileExportOptionId { get; set; }
        public List<string> CustomExportPaths { get; set; }
    }

    /// <summary>
    /// Reads the path config a plugin assembly carries (embedded resource "...&lt;UniqueId&gt;.xml")
    /// and keeps the user's copy in the user data folder.
    /// </summary>
    public interface IAppExportPluginPathConfigSerializer
    {
        /// <summary>The user's saved config, else the plugin assembly's, else null.</summary>
        AppExportPluginPathConfig Read(string pluginUniqueId, Assembly pluginAssembly);
        void Write(string pluginUniqueId, AppExportPluginPathConfig config);
    }

    [InjectedSingleton]
    public class AppExportPluginPathConfigSerializer : IAppExportPluginPathConfigSerializer
    {
        public const string ConfigFolderName = "AppExportPaths";

        private readonly IAppFileUtility _appFileUtility;
        private readonly IResourceWriter _resourceWriter;
        private readonly XmlSerializer _serializer = new XmlSerializer(typeof(AppExportPluginPathConfig));

        public AppExportPluginPathConfigSerializer(IAppFileUtility appFileUtility, IResourceWriter resourceWriter)
        {
            _appFileUtility = appFileUtility;
            _resourceWriter = resourceWriter;
        }

        private string GetUserConfigPath(string pluginUniqueId, bool shouldCreateFolder)
        {
            return Path.Combine(_appFileUtility.GetSpecialAppFolder(SpecialAppFolder.UserDataLocation, ConfigFolderName, shouldCreateFolder), pluginUniqueId + ".xml");
        }

        public AppExportPluginPathConfig Read(string pluginUniqueId, Assembly pluginAssembly)
        {
            string userConfigPath = GetUserConfigPath(pluginUniqueId, false);
            if (File.Exists(userConfigPath))
            {
                using (Stream stream = File.OpenRead(userConfigPath))
                {
                    return (AppExportPluginPathConfig)_serializer.Deserialize(stream);
                }
            }
            string resourceName = pluginAssembly.GetManifestResourceNames().FirstOrDefault(name => name.EndsWith(pluginUniqueId + ".xml", StringComparison.OrdinalIgnoreCase));
            string xml = resourceName == null ? null : _resourceWriter.ReadEmbeddedResourceAsString(resourceName, pluginAssembly);
            if (xml == null)
            {
                return null;
            }
            using (StringReader reader = new StringReader(xml))
            {
                return (AppExportPluginPathConfig)_serializer.Deserialize(reader);
            }
        }

        public void Write(string pluginUniqueId, AppExportPluginPathConfig config)
        {
            using (Stream stream = File.Create(GetUserConfigPath(pluginUniqueId, true)))
            {
                _serializer.Serialize(stream, config);
            }
        }
    }

    /// <summary>
    /// A plugin that exports palettes into an installed application's palette folders.
    /// </summary>
    public interface IAppExportPlugin
    {
        string UniqueId { get; }
        string DisplayName { get; }
        /// <summary>The name shown on the plugin's menu item.</summary>
        string DetailedDisplayName { get; }
        /// <summary>The plugin's own menu item type, or null for the default item.</summary>
        Type AppPluginExportCommandItemType { get; }
        bool SupportsWorkflowStepOptions { get; }
        IList<WorkflowStepOption> DefaultWorkflowStepOptions { get; }
        /// <summary>Whether the application was found (there is somewhere to export to).</summary>
        bool IsAvailable { get; }
        bool IsHiddenWhenUnavailable { get; }
        IList<ColorSpaces> SupportedColorSpaces { get; }
        /// <summary>The colour space exported unless chosen otherwise; BaseColorSpaceValues for the palette's own values.</summary>
        ColorSpaces DefaultColorSpace { get; }
        /// <summary>Whether the plugin's exports need the palettes' tints.</summary>
        bool AreTintsRequired { get; }
        bool SupportsCustomExportPaths { get; }
        /// <summary>The files the palette would be written to (found application folders, then customPaths).</summary>
        void FindExportPaths(IPalette palette, IList<string> customPaths, out List<string> errorMessages, out List<string> paths, IPaletteExportSettings exportSettings);
        /// <summary>Writes the palette to every export path; false when nothing was written or the user cancelled.</summary>
        bool ExportPalette(IPalette palette, IPaletteExportSettings exportSettings, IList<string> customPaths, IAppPluginExportActivityItem activityItem);
    }

    /// <summary>An application export plugin that finds its application by executable name.</summary>
    public interface IAppExportFilePlugin : IAppExportPlugin
    {
        /// <summary>The executable's file name (may hold wildcards).</summary>
        string AppExeName { get; }
    }

    /// <summary>
    /// Base of the application export plugins: finds the target files (application folders
    /// through FindDynamicPathsToExportTo, plus custom paths), lets the plugin prepare (conflict
    /// backups), then writes the palette to each target through one batch of file operations.
    /// </summary>
    public abstract class BaseAppExportFilePlugin : IAppExportFilePlugin
    {
        protected readonly IDelegateHelper _delegateHelper;
        protected readonly ILogger _logger;
        protected readonly IAppLevelModel _appLevelModel;
        protected readonly IFilePathChecker _filePathChecker;
        protected readonly IFileUtility _fileUtility;
        protected readonly IResourceWriter _resourceWriter;
        protected readonly IAppExportPluginPathConfigSerializer _pathConfigSerializer;
        protected readonly IBatchFileImporterExporter _batchFileImporterExporter;
        protected readonly IAppFileUtility _appFileUtility;
        protected readonly IExportBackupFileLogic _backupFileLogic;
        protected readonly IInjectionContainer _injectionContainer;
        protected readonly string _programFilesPath;
        protected readonly string _programFiles86Path;

        protected BaseAppExportFilePlugin(IDelegateHelper delegateHelper, ILogger logger, IAppLevelModel appLevelModel, IFilePathChecker filePathChecker,
            IFileUtility fileUtility, IResourceWriter resourceWriter, IAppExportPluginPathConfigSerializer pathConfigSerializer,
            IBatchFileImporterExporter batchFileImporterExporter, IAppFileUtility appFileUtility, IExportBackupFileLogic backupFileLogic,
            IInjectionContainer injectionContainer)
        {
            _delegateHelper = delegateHelper;
            _logger = logger;
            _appLevelModel = appLevelModel;
            _filePathChecker = filePathChecker;
            _fileUtility = fileUtility;
            _resourceWriter = resourceWriter;
            _pathConfigSerializer = pathConfigSerializer;
            _batchFileImporterExporter = batchFileImporterExporter;
            _appFileUtility = appFileUtility;
            _backupFileLogic = backupFileLogic;
            _injectionContainer = injectionContainer;
            _programFilesPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            _programFiles86Path = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
        }

        protected abstract Assembly GetPluginAssembly();
        public abstract string UniqueId { get; }
        public abstract string DisplayName { get; }

        public virtual string DetailedDisplayName
        {
            get { return DisplayName; }
        }

        public virtual Type AppPluginExportCommandItemType
        {
            get { return null; }
        }

        public virtual ColorSpaces DefaultColorSpace
        {
            get
            {
                IList<ColorSpaces> colorSpaces = SupportedColorSpaces;
                return colorSpaces.Count > 0 ? colorSpaces[0] : ColorSpaces.BaseColorSpaceValues;
            }
        }

        public virtual bool AreTintsRequired
        {
            get { return false; }
        }

        /// <summary>A step exports the colour values of the lighting its option names (any, while the option is empty).</summary>
        public virtual bool SupportsWorkflowStepOptions
        {
            get { return true; }
        }

        public virtual IList<WorkflowStepOption> DefaultWorkflowStepOptions
        {
            get { return new List<WorkflowStepOption> { new WorkflowStepOption { Key = WorkflowStep.LightingSpecNameOptionKey } }; }
        }

        /// <summary>The executable searched for in the program folders; none by default.</summary>
        public virtual string AppExeName
        {
            get { return null; }
        }

        /// <summary>The palette folders (relative to the application folder) for files of the extension, in order of preference.</summary>
        public virtual string[] GetSubDirsToFind(string fileExtension)
        {
            return new string[0];
        }

        public virtual string[] SubDirsToIgnore
        {
            get { return new string[0]; }
        }

        public virtual bool IsHiddenWhenUnavailable
        {
            get { return false; }
        }

        public virtual IList<ColorSpaces> SupportedColorSpaces
        {
            get
            {
                FileImportExportOption option = GetExportFileOption();
                return option == null ? new List<ColorSpaces>() : option.AllowedFormats.ToList();
            }
        }

        public virtual bool SupportsCustomExportPaths
        {
            get { return true; }
        }

        /// <summary>The format and paths; set by SetExportPathsConfig.</summary>
        protected AppExportPluginPathConfig ExportPathsConfig { get; set; }

        /// <summary>The id of the file option exported (from the path config when not set by the plugin).</summary>
        protected string FileExportOptionId { get; set; }

        public bool IsAvailable
        {
            get
            {
                List<string> errorMessages;
                List<string> paths;
                FindExportPaths(null, null, out errorMessages, out paths, null);
                return paths.Count > 0;
            }
        }

        /// <summary>Loads the path config of the plugin (isRetry: loading again after a failed export).</summary>
        protected virtual void SetExportPathsConfig(bool isRetry)
        {
            ExportPathsConfig = _pathConfigSerializer.Read(UniqueId, GetPluginAssembly());
            if (ExportPathsConfig != null && FileExportOptionId == null)
            {
                FileExportOptionId = ExportPathsConfig.FileExportOptionId;
            }
        }

        private FileImportExportOption GetExportFileOption()
        {
            if (ExportPathsConfig == null)
            {
                SetExportPathsConfig(false);
            }
            return FileExportOptionId == null ? null : _batchFileImporterExporter.FindExportFileOptionById(FileExportOptionId);
        }

        /// <summary>Adds the paths of exportFileName in the application folders found on this machine.</summary>
        protected virtual void FindDynamicPathsToExportTo(string exportFileName, ICollection<string> appNames, ICollection<string> paths)
        {
            foreach (string appDirPath in FindAppDirPaths())
            {
                string[] subDirs = GetSubDirsToFind(_fileUtility.GetExtension(exportFileName));
                string exportDirPath = subDirs.Select(subDir => _fileUtility.CombinePath(appDirPath, subDir, false)).FirstOrDefault(_fileUtility.DirectoryExists);
                if (exportDirPath != null)
                {
                    AddAppNameAndPath(appNames, paths, _fileUtility.CombinePath(exportDirPath, exportFileName, false));
                }
            }
        }

        /// <summary>The folders (up to two levels below the program folders) holding the application's executable.</summary>
        private IEnumerable<string> FindAppDirPaths()
        {
            if (AppExeName == null)
            {
                yield break;
            }
            foreach (string root in new[] { _programFilesPath, _programFiles86Path }.Where(path => !string.IsNullOrEmpty(path)).Distinct())
            {
                if (!Directory.Exists(root))
                {
                    continue;
                }
                foreach (string dir in Directory.GetDirectories(root).SelectMany(dir => new[] { dir }.Concat(Directory.GetDirectories(dir))))
                {
                    if (Directory.GetFiles(dir, AppExeName).Length > 0)
                    {
                        yield return dir;
                    }
                }
            }
        }

        protected void AddAppNameAndPath(ICollection<string> appNames, ICollection<string> paths, string path)
        {
            if (paths.Contains(path))
            {
                return;
            }
            appNames.Add(DisplayName);
            paths.Add(path);
        }

        /// <summary>
        /// Work before the files are written (such as backing up conflicting files through the
        /// batch queue); false cancels the export.
        /// </summary>
        protected virtual bool PrepareForExportPaletteToPaths(IPalette palette, IList<string> paths, IBatchFileOperationQueue batchQueue, IAppPluginExportActivityItem activityItem)
        {
            return true;
        }

        /// <summary>The extension to write the palette with; the config's by default.</summary>
        protected virtual string GetFileExtensionToExport(IPalette palette, string defaultFileExtension, IPaletteExportSettings exportSettings)
        {
            return defaultFileExtension;
        }

        public void FindExportPaths(IPalette palette, IList<string> customPaths, out List<string> errorMessages, out List<string> paths, IPaletteExportSettings exportSettings)
        {
            errorMessages = new List<string>();
            paths = new List<string>();
            // Read each time, so the application folders the user adds count at once.
            SetExportPathsConfig(false);
            if (ExportPathsConfig == null)
            {
                errorMessages.Add(string.Format("{0}: no export path configuration", DisplayName));
                return;
            }

            string extension = GetFileExtensionToExport(palette, ExportPathsConfig.FileExtension, exportSettings);
            string fileName = _filePathChecker.GetSafeFileName((palette == null ? UniqueId : palette.Name) + extension);
            List<string> appNames = new List<string>();
            FindDynamicPathsToExportTo(fileName, appNames, paths);

            IEnumerable<string> customDirPaths = SupportsCustomExportPaths ? (customPaths ?? ExportPathsConfig.CustomExportPaths) : Enumerable.Empty<string>();
            foreach (string customDirPath in customDirPaths)
            {
                if (_fileUtility.DirectoryExists(customDirPath))
                {
                    // A custom path is an application's folder: its palette folder is found as in an installed one.
                    string exportDirPath = _injectionContainer.GetInstance<IDirDiscoveryUtility>().GetFirstSubDirPath(customDirPath,
                        GetSubDirsToFind(_fileUtility.GetExtension(fileName)), SubDirsToIgnore) ?? customDirPath;
                    AddAppNameAndPath(appNames, paths, _fileUtility.CombinePath(exportDirPath, fileName, false));
                }
                else
                {
                    errorMessages.Add(string.Format("{0}: folder [{1}] not found", DisplayName, customDirPath));
                }
            }
        }

        public bool ExportPalette(IPalette palette, IPaletteExportSettings exportSettings, IList<string> customPaths, IAppPluginExportActivityItem activityItem)
        {
            List<string> errorMessages;
            List<string> paths;
            FindExportPaths(palette, customPaths, out errorMessages, out paths, exportSettings);
            foreach (string errorMessage in errorMessages)
            {
                _logger.Error(errorMessage);
            }
            if (paths.Count == 0)
            {
                return false;
            }

            IBatchFileOperationQueue batchQueue = _injectionContainer.GetInstance<IBatchFileOperationQueue>();
            if (!PrepareForExportPaletteToPaths(palette, paths, batchQueue, activityItem))
            {
                return false;
            }
            foreach (string path in paths)
            {
                _logger.InfoFormat("{0}: exporting palette [{1}] to [{2}]", DisplayName, palette, path);
                if (!_batchFileImporterExporter.ExportPaletteFile(palette, path, exportSettings, batchQueue, RunBatchDirective.NoChoice, FileExportOptionId))
                {
                    return false;
                }
            }
            return batchQueue.Run();
        }
    }

    /// <summary>The application export plugins found.</summary>
    public interface IAppExportPluginProvider
    {
        /// <summary>The plugins to show: available ones and those not hidden when unavailable.</summary>
        IList<IAppExportPlugin> VisibleAppExportPlugins { get; }
        /// <summary>Whether any of the visible plugins needs the palettes' tints.</summary>
        bool AreTintsRequired { get; }
    }

    [InjectedSingleton]
    public class AppExportPluginProvider : IAppExportPluginProvider
    {
        private readonly IPluginLoader _pluginLoader;
        private IList<IAppExportPlugin> _plugins;

        public AppExportPluginProvider(IPluginLoader pluginLoader)
        {
            _pluginLoader = pluginLoader;
        }

        public IList<IAppExportPlugin> VisibleAppExportPlugins
        {
            get
            {
                if (_plugins == null)
                {
                    _plugins = _pluginLoader.LoadPluginInstances<IAppExportPlugin>(null, null, FileImporterExporter.PluginFileNamePart, ".dll", null);
                }
                return _plugins.Where(plugin => !plugin.IsHiddenWhenUnavailable || plugin.IsAvailable).ToList();
            }
        }

        public bool AreTintsRequired
        {
            get { return VisibleAppExportPlugins.Any(plugin => plugin.AreTintsRequired); }
        }
    }
}

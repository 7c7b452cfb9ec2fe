using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.Utility;

namespace WelroLio.Core.ImportExport
{
    /// <summary>
    /// Reads and writes palette files through the file plugins (the *Plugin*.dll assemblies of
    /// the application folder), choosing the plugin by file option or extension.
    /// </summary>
    public interface IFileImporterExporter
    {
        IList<FileImportExportOption> ExportFileOptions { get; }
        IList<FileImportExportOption> ImportFileOptions { get; }
        /// <summary>The palettes of the file, or null when no plugin reads it or it holds none.</summary>
        IList<IPalette> ImportPaletteFile(string filePath, PaletteOrigins defaultPaletteOrigin, PaletteTypes defaultPaletteType);
        IList<IPalette> ImportPaletteFile(string filePath, PaletteOrigins defaultPaletteOrigin, PaletteTypes defaultPaletteType, ColorLoadMode colorLoadMode);
        /// <summary>Writes the palette in the format of the option (by extension when optionId is null).</summary>
        bool ExportPaletteFile(IPalette palette, string filePath, IPaletteExportSettings exportSettings, string optionId);
        /// <summary>Loads the colours of a palette imported header-only, from its local data file.</summary>
        bool LoadColorData(IPalette palette, bool shouldLoadTintColors);
        bool LoadColorFileData(IPalette palette);
        FileImportExportOption FindImportFileOptionById(string optionId);
        FileImportExportOption FindExportFileOptionById(string optionId);
        FileImportExportOption FindOptionByShortDescription(string shortDescription);
        void CleanUpWorkingFilesForPlugins();
    }

    [InjectedSingleton]
    public class FileImporterExporter : IFileImporterExporter
    {
        public const string PluginFileNamePart = "Plugin";

        private readonly IPluginLoader _pluginLoader;
        private readonly ILogger _logger;
        private IList<IPaletteFileImportExportPlugin> _plugins;

        public FileImporterExporter(IPluginLoader pluginLoader, ILogger logger)
        {
            _pluginLoader = pluginLoader;
            _logger = logger;
        }

        private IList<IPaletteFileImportExportPlugin> Plugins
        {
            get
            {
                if (_plugins == null)
                {
                    _plugins = _pluginLoader.LoadPluginInstances<IPaletteFileImportExportPlugin>(null, null, PluginFileNamePart, ".dll", null);
                }
                return _plugins;
            }
        }

        private IEnumerable<FileImportExportOption> AllOptions
        {
            get { return Plugins.SelectMany(plugin => plugin.SupportedFileOptions); }
        }

        public IList<FileImportExportOption> ExportFileOptions
        {
            get { return AllOptions.Where(option => option.IsExportable).ToList(); }
        }

        public IList<FileImportExportOption> ImportFileOptions
        {
            get { return AllOptions.Where(option => option.IsImportable).ToList(); }
        }

        public IList<IPalette> ImportPaletteFile(string filePath, PaletteOrigins defaultPaletteOrigin, PaletteTypes defaultPaletteType)
        {
            return ImportPaletteFile(filePath, defaultPaletteOrigin, defaultPaletteType, ColorLoadMode.AllColors);
        }

        public IList<IPalette> ImportPaletteFile(string filePath, PaletteOrigins defaultPaletteOrigin, PaletteTypes defaultPaletteType, ColorLoadMode colorLoadMode)
        {
            // Plug-ins sharing an extension (CxF2 and CxF3 .cxf) are asked in turn; one that doesn't read the file returns none.
            IList<IPalette> palettes = FindPluginsForFile(filePath, true)
                .Select(plugin => plugin.ImportPaletteFile(filePath, defaultPaletteOrigin, defaultPaletteType, colorLoadMode))
                .FirstOrDefault(result => result != null && result.Count > 0);
            if (palettes == null)
            {
                _logger.ErrorFormat("No plugin imports [{0}]", filePath);
                return null;
            }
            foreach (IPalette palette in palettes.Where(palette => palette.LocalDataFilePath == null))
            {
                palette.LocalDataFilePath = filePath;
            }
            return palettes;
        }

        public bool ExportPaletteFile(IPalette palette, string filePath, IPaletteExportSettings exportSettings, string optionId)
        {
            IPaletteFileImportExportPlugin plugin = optionId == null
                ? FindPluginsForFile(filePath, false).FirstOrDefault()
                : Plugins.FirstOrDefault(candidate => candidate.SupportedFileOptions.Any(option => option.UniqueId == optionId));
            if (plugin == null)
            {
                _logger.ErrorFormat("No plugin exports [{0}] (option {1})", filePath, optionId);
                return false;
            }
            return plugin.ExportPaletteFile(palette, filePath, exportSettings);
        }

        public bool LoadColorData(IPalette palette, bool shouldLoadTintColors)
        {
            IPaletteFileImportExportPlugin plugin = FindPluginsForFile(palette.LocalDataFilePath, true).FirstOrDefault(candidate => candidate.SupportsLoadingColorData);
            return plugin != null && plugin.LoadColorData(palette, shouldLoadTintColors);
        }

        public bool LoadColorFileData(IPalette palette)
        {
            IPaletteFileImportExportPlugin plugin = FindPluginsForFile(palette.LocalDataFilePath, true).FirstOrDefault(candidate => candidate.SupportsLoadingColorFileData);
            return plugin != null && plugin.LoadColorFileData(palette);
        }

        public FileImportExportOption FindImportFileOptionById(string optionId)
        {
            return ImportFileOptions.FirstOrDefault(option => option.UniqueId == optionId);
        }

        public FileImportExportOption FindExportFileOptionById(string optionId)
        {
            return AllOptions.FirstOrDefault(option => option.UniqueId == optionId);
        }

        public FileImportExportOption FindOptionByShortDescription(string shortDescription)
        {
            return AllOptions.FirstOrDefault(option => option.ShortDescription == shortDescription);
        }

        public void CleanUpWorkingFilesForPlugins()
        {
            foreach (IPaletteFileImportExportPlugin plugin in Plugins)
            {
                plugin.CleanUpWorkingFiles();
            }
        }

        private IEnumerable<IPaletteFileImportExportPlugin> FindPluginsForFile(string filePath, bool forImport)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                return Enumerable.Empty<IPaletteFileImportExportPlugin>();
            }
            string extension = Path.GetExtension(filePath);
            Func<FileImportExportOption, bool> hasExtension = option => string.Equals(option.Extension, extension, StringComparison.OrdinalIgnoreCase);
            // For export, a plug-in that offers the extension for export comes first (CxF3 before the import-only CxF2); the app's
            // own palette format (.deck) is written by extension although it is not offered for export.
            return Plugins.Where(plugin => plugin.SupportedFileOptions.Any(option => hasExtension(option) && (!forImport || option.IsImportable)))
                .OrderBy(plugin => forImport || plugin.SupportedFileOptions.Any(option => hasExtension(option) && option.IsExportable) ? 0 : 1);
        }
    }
}

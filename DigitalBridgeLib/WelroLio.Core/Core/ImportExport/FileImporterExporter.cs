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
            // Several plugins may read one extension (the CxF2 and CxF3 plugins both read .cxf):
            // each is asked in turn until one finds palettes in the file.
            foreach (IPaletteFileImportExportPlugin plugin in FindPluginsForFile(filePath, true))
            {
                IList<IPalette> palettes = plugin.ImportPaletteFile(filePath, defaultPaletteOrigin, defaultPaletteType, colorLoadMode);
                if (palettes == null || palettes.Count == 0)
                {
                    continue;
                }
                foreach (IPalette palette in palettes.Where(palette => palette.LocalDataFilePath == null))
                {
                    palette.LocalDataFilePath = filePath;
                }
                return palettes;
            }
            _logger.ErrorFormat("No plugin imports [{0}]", filePath);
            return null;
        }

        public bool ExportPaletteFile(IPalette palette, string filePath, IPaletteExportSettings exportSettings, string optionId)
        {
            IPaletteFileImportExportPlugin plugin = optionId == null
                ? FindPluginForFile(filePath, false)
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
            IPaletteFileImportExportPlugin plugin = FindPluginForFile(palette.LocalDataFilePath, true);
            return plugin != null && plugin.SupportsLoadingColorData && plugin.LoadColorData(palette, shouldLoadTintColors);
        }

        public bool LoadColorFileData(IPalette palette)
        {
            IPaletteFileImportExportPlugin plugin = FindPluginForFile(palette.LocalDataFilePath, true);
            return plugin != null && plugin.SupportsLoadingColorFileData && plugin.LoadColorFileData(palette);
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

        private IPaletteFileImportExportPlugin FindPluginForFile(string filePath, bool forImport)
        {
            return FindPluginsForFile(filePath, forImport).FirstOrDefault();
        }

        private IEnumerable<IPaletteFileImportExportPlugin> FindPluginsForFile(string filePath, bool forImport)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                return Enumerable.Empty<IPaletteFileImportExportPlugin>();
            }
            string extension = Path.GetExtension(filePath);
            return Plugins.Where(plugin => plugin.SupportedFileOptions.Any(
                option => string.Equals(option.Extension, extension, StringComparison.OrdinalIgnoreCase) && (!forImport || option.IsImportable)));
        }
    }
}

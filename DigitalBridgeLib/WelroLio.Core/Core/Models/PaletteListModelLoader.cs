using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.ImportExport;
using WelroLio.Core.Utility;

namespace WelroLio.Core.Models
{
    /// <summary>
    /// Imports the palette files of every group's folder (headers only; colours load on demand)
    /// into the palette list on a worker thread, then marks the initial palettes loaded. A file
    /// that cannot be read is logged and skipped. Creating the loader starts the palette file
    /// service and the palette-from-files creator, which handle the palette requests from then on.
    /// </summary>
    [InjectedSingleton]
    public class PaletteListModelLoader : IPaletteListModelLoader
    {
        private readonly IPaletteListModel _paletteListModel;
        private readonly IPaletteGroupModel _paletteGroupModel;
        private readonly IFileImporterExporter _fileImporterExporter;
        private readonly IDelegateHelper _delegateHelper;
        private readonly ILogger _logger;
        private readonly IPaletteFileService _paletteFileService;
        private readonly IPaletteFromFilesCreator _paletteFromFilesCreator;

        public PaletteListModelLoader(IPaletteListModel paletteListModel, IPaletteGroupModel paletteGroupModel, IFileImporterExporter fileImporterExporter,
            IDelegateHelper delegateHelper, ILogger logger, IPaletteFileService paletteFileService, IPaletteFromFilesCreator paletteFromFilesCreator)
        {
            _paletteListModel = paletteListModel;
            _paletteGroupModel = paletteGroupModel;
            _fileImporterExporter = fileImporterExporter;
            _delegateHelper = delegateHelper;
            _logger = logger;
            _paletteFileService = paletteFileService;
            _paletteFromFilesCreator = paletteFromFilesCreator;
        }

        public void BeginLoadPalettes()
        {
            _delegateHelper.BeginInvoke(LoadPalettes);
        }

        private void LoadPalettes()
        {
            HashSet<string> loadedFolders = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (PaletteGroup group in _paletteGroupModel.Groups)
            {
                string folderPath = _paletteGroupModel.GetFolderPathForPaletteType(group.PaletteOrigin, group.PaletteType);
                if (string.IsNullOrEmpty(folderPath) || !loadedFolders.Add(folderPath) || !Directory.Exists(folderPath))
                {
                    continue;
                }
                foreach (string filePath in Directory.GetFiles(folderPath).OrderBy(path => path, StringComparer.OrdinalIgnoreCase))
                {
                    try
                    {
                        IList<IPalette> palettes = _fileImporterExporter.ImportPaletteFile(filePath, group.PaletteOrigin, group.PaletteType, ColorLoadMode.PaletteOnly);
                        if (palettes != null)
                        {
                            _paletteListModel.AddPalettes(palettes);
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.ErrorFormat("Unable to load palette file [{0}]: {1}", filePath, ex);
                    }
                }
            }
            _paletteListModel.AllInitialPalettesLoaded = true;
        }
    }
}

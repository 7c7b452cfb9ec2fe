using System;
using System.IO;
using System.Linq;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.Core.ImportExport;
using WelroLio.Core.Utility;

namespace WelroLio.Core.Models
{
    /// <summary>
    /// Keeps the palettes' files in the palette-group folders: saves, deletes and moves them.
    /// </summary>
    public interface IPaletteFileService
    {
        /// <summary>
        /// Writes the palette (in the application's own format) into the folder of its origin and
        /// type, then adds it to the palette list when it belongs to a group and is not listed yet.
        /// Publishes <see cref="PaletteSaveStatusChangedEventPayload"/> before and after.
        /// </summary>
        bool SavePalette(IPalette palette);
        /// <summary>Removes the palette's file and takes the palette off the list.</summary>
        void DeletePalette(IPalette palette);
        /// <summary>
        /// Moves the palette's file into the folder of its (new) origin and type; publishes
        /// <see cref="PaletteFileMovedEventPayload"/>.
        /// </summary>
        void MovePaletteFile(IPalette palette);
    }

    /// <summary>
    /// Makes user palettes of files dropped on (or chosen for) a view: the palettes of palette
    /// files, and the colours of pictures matched against the context's palettes.
    /// </summary>
    public interface IPaletteFromFilesCreator
    {
        void CreatePalettes(IModelContext modelContext, string[] filePaths);
    }

    /// <summary>
    /// Handles the palette save, delete and move requests (from the moment the palette list loader
    /// is created). The files are written and read through the file plug-ins.
    /// </summary>
    [InjectedSingleton]
    public class PaletteFileService : IPaletteFileService
    {
        private readonly IEventAggregatorWrapper _eventAggregator;
        private readonly IFileImporterExporter _fileImporterExporter;
        private readonly IPaletteListModel _paletteListModel;
        private readonly IPaletteGroupModel _paletteGroupModel;
        private readonly IPaletteExportSettingsFactory _paletteExportSettingsFactory;
        private readonly IDefaultFileExtensionProvider _defaultFileExtensionProvider;
        private readonly IFilePathChecker _filePathChecker;
        private readonly IModelContextListModel _modelContextListModel;
        private readonly ILogger _logger;

        public PaletteFileService(IEventAggregatorWrapper eventAggregator, IFileImporterExporter fileImporterExporter, IPaletteListModel paletteListModel,
            IPaletteGroupModel paletteGroupModel, IPaletteExportSettingsFactory paletteExportSettingsFactory, IDefaultFileExtensionProvider defaultFileExtensionProvider,
            IFilePathChecker filePathChecker, IModelContextListModel modelContextListModel, ILogger logger)
        {
            _eventAggregator = eventAggregator;
            _fileImporterExporter = fileImporterExporter;
            _paletteListModel = paletteListModel;
            _paletteGroupModel = paletteGroupModel;
            _paletteExportSettingsFactory = paletteExportSettingsFactory;
            _defaultFileExtensionProvider = defaultFileExtensionProvider;
            _filePathChecker = filePathChecker;
            _modelContextListModel = modelContextListModel;
            _logger = logger;
            RegisterListeners();
        }

        private void RegisterListeners()
        {
            _eventAggregator.Subscribe<PaletteSaveRequestedEventPayload>(e => SavePalette(e.Palette));
            _eventAggregator.Subscribe<PaletteDeleteRequestedEventPayload>(e => DeletePalette(e.Palette));
            _eventAggregator.Subscribe<PaletteMoveFileRequestedEventPayload>(e => MovePaletteFile(e.Palette));
        }

        public bool SavePalette(IPalette palette)
        {
            _eventAggregator.Publish(new PaletteSaveStatusChangedEventPayload(palette, true));
            bool saved = false;
            try
            {
                saved = WritePaletteFile(palette);
            }
            catch (Exception exc)
            {
                _logger.ErrorFormat("Saving palette [{0}] failed:{1}{2}", palette, Environment.NewLine, exc);
            }
            if (saved && !_paletteListModel.Palettes.Contains(palette) && IsInAGroup(palette))
            {
                _paletteListModel.AddPalette(palette);
            }
            _eventAggregator.Publish(new PaletteSaveStatusChangedEventPayload(palette, false));
            return saved;
        }

        private bool WritePaletteFile(IPalette palette)
        {
            string oldFilePath = palette.LocalDataFilePath;
            // A palette read header-only gets its colours before its file is written again.
            if (!palette.HasColors && !palette.AreColorsAtLeastPartiallyLoaded && oldFilePath != null && File.Exists(oldFilePath))
            {
                if (!_fileImporterExporter.LoadColorData(palette, true))
                {
                    _logger.ErrorFormat("Not saving palette [{0}]: its colors could not be read from [{1}]", palette, oldFilePath);
                    return false;
                }
                palette.ColorsLoadedStatus = ColorLoadOperationStatuses.AllSuccessful;
                _fileImporterExporter.LoadColorFileData(palette);
            }

            string folderPath = GetFolderPath(palette);
            string extension = _defaultFileExtensionProvider.DefaultSaveExtension;
            string filePath = oldFilePath != null && IsInFolder(oldFilePath, folderPath) && string.Equals(Path.GetExtension(oldFilePath), extension, StringComparison.OrdinalIgnoreCase)
                ? oldFilePath
                : GetFreeFilePath(folderPath, _filePathChecker.GetSafeFileName(palette.Name ?? palette.ObjectId) + extension);
            if (!_fileImporterExporter.ExportPaletteFile(palette, filePath, _paletteExportSettingsFactory.CreateRetainAllOriginalColors(palette), null))
            {
                _logger.ErrorFormat("Palette [{0}] could not be written to [{1}]", palette, filePath);
                return false;
            }
            palette.LocalDataFilePath = filePath;
            if (oldFilePath != null && oldFilePath != filePath && IsInPaletteFolder(oldFilePath))
            {
                File.Delete(oldFilePath);
            }
            _logger.InfoFormat("Saved palette [{0}] to [{1}]", palette, filePath);
            return true;
        }

        public void DeletePalette(IPalette palette)
        {
            string filePath = palette.LocalDataFilePath;
            try
            {
                if (filePath != null && IsInPaletteFolder(filePath) && File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
            catch (Exception exc)
            {
                _logger.ErrorFormat("Deleting the file [{0}] of palette [{1}] failed:{2}{3}", filePath, palette, Environment.NewLine, exc);
            }

            IPaletteSelectionModel selection = _modelContextListModel.PrimaryContext.PaletteSelectionModel;
            IPalette paletteToSelect = selection.SelectedPalette == palette
                ? _paletteGroupModel.GetPaletteAfter(palette) ?? _paletteGroupModel.GetPaletteBefore(palette)
                : null;
            _paletteListModel.RemovePalette(palette);
            if (paletteToSelect != null)
            {
                selection.SelectedPalette = paletteToSelect;
            }
            _logger.InfoFormat("Deleted palette [{0}]", palette);
        }

        public void MovePaletteFile(IPalette palette)
        {
            try
            {
                string oldFilePath = palette.LocalDataFilePath;
                string folderPath = GetFolderPath(palette);
                if (oldFilePath != null && !IsInFolder(oldFilePath, folderPath))
                {
                    // A file of the same name there is the palette's earlier version, which this one replaces.
                    string filePath = Path.Combine(folderPath, Path.GetFileName(oldFilePath));
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                    File.Move(oldFilePath, filePath);
                    palette.LocalDataFilePath = filePath;
                    _logger.InfoFormat("Moved the file of palette [{0}] to [{1}]", palette, filePath);
                }
            }
            catch (Exception exc)
            {
                _logger.ErrorFormat("Moving the file of palette [{0}] failed:{1}{2}", palette, Environment.NewLine, exc);
            }
            _eventAggregator.Publish(new PaletteFileMovedEventPayload(palette));
        }

        private string GetFolderPath(IPalette palette)
        {
            string folderPath = _paletteGroupModel.GetFolderPathForPaletteType(palette.PaletteOrigin, palette.PaletteType);
            Directory.CreateDirectory(folderPath);
            return folderPath;
        }

        private bool IsInAGroup(IPalette palette)
        {
            return _paletteGroupModel.Groups.Any(group => group.PaletteOrigin == palette.PaletteOrigin && group.PaletteType == palette.PaletteType);
        }

        /// <summary>Whether the file lies in the folder of one of the palette groups.</summary>
        private bool IsInPaletteFolder(string filePath)
        {
            return _paletteGroupModel.Groups.Any(group => IsInFolder(filePath, _paletteGroupModel.GetFolderPathForPaletteType(group.PaletteOrigin, group.PaletteType)));
        }

        private static bool IsInFolder(string filePath, string folderPath)
        {
            return string.Equals(Path.GetFullPath(Path.GetDirectoryName(filePath)), Path.GetFullPath(folderPath), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The file name in the folder, numbered ("Name (2).ext") when a file of that name exists.</summary>
        private static string GetFreeFilePath(string folderPath, string fileName)
        {
            string filePath = Path.Combine(folderPath, fileName);
            for (int number = 2; File.Exists(filePath); number++)
            {
                filePath = Path.Combine(folderPath, string.Format("{0} ({1}){2}", Path.GetFileNameWithoutExtension(fileName), number, Path.GetExtension(fileName)));
            }
            return filePath;
        }
    }
}

using System;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ColorUtility;
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.Core.ImportExport;
using WelroLio.Core.Models;
using WelroLio.Core.Utility;

namespace WelroLio.Core.Bridging
{
    /// <summary>
    /// Bridges palettes through the colour engine (created when the library is registered, so it hears every request).
    /// </summary>
    public interface IPaletteBridgeModel
    {
    }

    /// <summary>
    /// The primary context's selected palette is bridged to the context's bridge item under its tolerance and lighting
    /// (once its colours are loaded); RebridgePaletteRequested bridges a palette again under the conditions given; a
    /// PaletteSaveBridgeRequestedInContext saves the palette's bridge as a user bridge palette file. A palette's bridge
    /// status is published before and after its colours are bridged, its save status before and after the save.
    /// </summary>
    [InjectedSingleton(AutoInstantiate = true)]
    public class PaletteBridgeModel : IPaletteBridgeModel
    {
        private readonly IEventAggregatorWrapper _eventAggregator;
        private readonly IBridgeUtility _bridgeUtility;
        private readonly IBridgeInfoKeyProvider _bridgeInfoKeyProvider;
        private readonly IBridgePaletteGenerator _bridgePaletteGenerator;
        private readonly IDisplayColorPaletteChecker _displayColorPaletteChecker;
        private readonly IFileImporterExporter _fileImporterExporter;
        private readonly IPaletteExportSettingsFactory _paletteExportSettingsFactory;
        private readonly IPaletteGroupModel _paletteGroupModel;
        private readonly IPaletteListModel _paletteListModel;
        private readonly IFilePathChecker _filePathChecker;
        private readonly IDefaultFileExtensionProvider _defaultFileExtensionProvider;
        private readonly IFileUtility _fileUtility;
        private readonly ILogger _logger;

        public PaletteBridgeModel(IEventAggregatorWrapper eventAggregator, IBridgeUtility bridgeUtility, IBridgeInfoKeyProvider bridgeInfoKeyProvider,
            IBridgePaletteGenerator bridgePaletteGenerator, IDisplayColorPaletteChecker displayColorPaletteChecker, IFileImporterExporter fileImporterExporter,
            IPaletteExportSettingsFactory paletteExportSettingsFactory, IPaletteGroupModel paletteGroupModel, IPaletteListModel paletteListModel,
            IFilePathChecker filePathChecker, IDefaultFileExtensionProvider defaultFileExtensionProvider, IFileUtility fileUtility, ILogger logger)
        {
            _eventAggregator = eventAggregator;
            _bridgeUtility = bridgeUtility;
            _bridgeInfoKeyProvider = bridgeInfoKeyProvider;
            _bridgePaletteGenerator = bridgePaletteGenerator;
            _displayColorPaletteChecker = displayColorPaletteChecker;
            _fileImporterExporter = fileImporterExporter;
            _paletteExportSettingsFactory = paletteExportSettingsFactory;
            _paletteGroupModel = paletteGroupModel;
            _paletteListModel = paletteListModel;
            _filePathChecker = filePathChecker;
            _defaultFileExtensionProvider = defaultFileExtensionProvider;
            _fileUtility = fileUtility;
            _logger = logger;

            eventAggregator.Subscribe<PaletteSelectionChangedInContextEventPayload>(e => BridgeSelectedPalette(e.ModelContext));
            eventAggregator.Subscribe<BridgeItemSelectionChangedInContextEventPayload>(e => BridgeSelectedPalette(e.ModelContext));
            eventAggregator.Subscribe<LightingSelectionChangedInContextEventPayload>(e => BridgeSelectedPalette(e.ModelContext));
            eventAggregator.Subscribe<DeltaEToleranceSelectionChangedInContextEventPayload>(e => BridgeSelectedPalette(e.ModelContext));
            eventAggregator.Subscribe<PaletteColorsLoadStatusChangedEventPayload>(OnPaletteColorsLoadStatusChanged);
            eventAggregator.Subscribe<RebridgePaletteRequestedEventPayload>(OnRebridgePaletteRequested);
            eventAggregator.Subscribe<PaletteSaveBridgeRequestedInContextEventPayload>(OnPaletteSaveBridgeRequested);
        }

        /// <summary>
        /// Only the primary (main window) context chooses bridges: a palette has one bridge, which the other contexts
        /// show as it is. A user-made bridge palette keeps the bridge it was saved with.
        /// </summary>
        private void BridgeSelectedPalette(IModelContext modelContext)
        {
            IPalette palette = modelContext.SelectedPalette;
            if (!modelContext.IsPrimary || palette == null || palette.IsUserCreatedGeneratedBridge)
            {
                return;
            }
            INamedBridgeItem bridgeItem = modelContext.BridgeToItemSelectionModel.DisplaySelectedBridgeToItem;
            IDeltaETolerance tolerance = modelContext.DeltaEToleranceSelectionModel.SelectedTolerance;
            IColorSpec lightingSpec = modelContext.SelectedLightingSpec;
            BridgeConditionsSet bridgeConditions = palette.BridgeConditions;
            if (bridgeConditions == null ? bridgeItem == null
                : bridgeConditions.BridgeItem == bridgeItem && bridgeConditions.Tolerance == tolerance && bridgeConditions.LightingSpec == lightingSpec)
            {
                return;
            }
            BridgePalette(palette, new BridgeConditionsSet(bridgeItem, tolerance, lightingSpec), false);
        }

        /// <summary>
        /// A palette whose bridge waited for its colours is bridged once they are loaded.
        /// </summary>
        private void OnPaletteColorsLoadStatusChanged(PaletteColorsLoadStatusChangedEventPayload e)
        {
            IPalette palette = e.Palette;
            if (palette.BridgeConditions != null && !palette.IsBridgeInfoComplete && palette.AreColorsAtLeastPartiallyLoaded)
            {
                BridgePalette(palette, palette.BridgeConditions, false);
            }
        }

        /// <summary>
        /// Without conditions the palette is bridged again under its own; its colours are loaded first when they
        /// aren't, and the display values are worked out under the display conditions given.
        /// </summary>
        private void OnRebridgePaletteRequested(RebridgePaletteRequestedEventPayload e)
        {
            IPalette palette = e.Palette;
            BridgePalette(palette, e.BridgeConditions ?? GetBridgeConditions(palette), true);
            if (e.DisplayGamutConditions != null)
            {
                _displayColorPaletteChecker.CheckForCurrentDisplayValues(palette, e.DisplayGamutConditions);
            }
        }

        private static BridgeConditionsSet GetBridgeConditions(IPalette palette)
        {
            return palette.BridgeConditions ?? new BridgeConditionsSet(palette.BridgeToItem, null, ColorSpecListModel.DefaultD50ColorSpec);
        }

        /// <summary>
        /// Sets the palette's bridge conditions and item and gives each colour with values its bridge info under them
        /// (no bridge info without an item); a palette whose colours aren't loaded stays incomplete unless they are to
        /// be loaded now.
        /// </summary>
        private void BridgePalette(IPalette palette, BridgeConditionsSet bridgeConditions, bool shouldLoadColors)
        {
            palette.BridgeConditions = bridgeConditions;
            palette.BridgeToItem = bridgeConditions.BridgeItem;
            palette.IsBridgeInfoComplete = false;
            _eventAggregator.Publish(new PaletteBridgeStatusChangedEventPayload(palette));
            if (!palette.AreColorsAtLeastPartiallyLoaded)
            {
                if (!shouldLoadColors)
                {
                    return;
                }
                _fileImporterExporter.LoadColorData(palette, false);
            }
            BridgeColors(palette, bridgeConditions);
            if (palette.DisplayGamutConditions != null)
            {
                _displayColorPaletteChecker.CheckForCurrentDisplayValues(palette, palette.DisplayGamutConditions);
            }
            _eventAggregator.Publish(new PaletteBridgeStatusChangedEventPayload(palette));
        }

        private void BridgeColors(IPalette palette, BridgeConditionsSet bridgeConditions)
        {
            string bridgeInfoKey = bridgeConditions.BridgeItem == null ? null : _bridgeInfoKeyProvider.GenerateKey(bridgeConditions);
            using (IBridgeInfoGenerator bridgeInfoGenerator = bridgeInfoKey == null ? null : _bridgeUtility.CreateBridgeInfoGenerator(bridgeConditions))
            {
                foreach (IColor color in palette.Colors)
                {
                    if (bridgeInfoKey != null && color.HasColorValues && !color.BridgeInfos.ContainsKey(bridgeInfoKey))
                    {
                        bridgeInfoGenerator.GenerateAndAddBridgeInfo(color, bridgeInfoKey);
                    }
                    color.BridgeInfoKey = bridgeInfoKey != null && color.BridgeInfos.ContainsKey(bridgeInfoKey) ? bridgeInfoKey : null;
                }
            }
            palette.IsBridgeInfoComplete = true;
        }

        /// <summary>
        /// The bridged copy of the palette, with the bridge item's profile, is written in the application's palette
        /// format into the user bridge palettes' folder and added to the palette list; a save the user asked for
        /// selects it in the context.
        /// </summary>
        private void OnPaletteSaveBridgeRequested(PaletteSaveBridgeRequestedInContextEventPayload e)
        {
            IPalette palette = e.Palette;
            _eventAggregator.Publish(new PaletteSaveStatusChangedEventPayload(palette, true));
            IPalette savedPalette = null;
            try
            {
                if (!palette.IsBridgeInfoComplete)
                {
                    BridgePalette(palette, GetBridgeConditions(palette), true);
                }
                IPalette bridgePalette = _bridgePaletteGenerator.CreateBridgePalette(palette);
                BridgeColors(bridgePalette, GetBridgeConditions(bridgePalette));
                INamedBridgeItem bridgeItem = bridgePalette.BridgeToItem;
                if (bridgeItem != null && bridgeItem.FilePath != null && _fileUtility.FileExists(bridgeItem.FilePath))
                {
                    bridgePalette.SetBridgeToItemBinaryData(_fileUtility.ReadBytesFromFile(bridgeItem.FilePath), PaletteBinaryDataFormats.Binary);
                }
                string filePath = GetNewFilePath(bridgePalette);
                if (_fileImporterExporter.ExportPaletteFile(bridgePalette, filePath, _paletteExportSettingsFactory.CreateRetainAllOriginalColors(bridgePalette), null))
                {
                    bridgePalette.LocalDataFilePath = filePath;
                    _paletteListModel.AddPalette(bridgePalette);
                    savedPalette = bridgePalette;
                }
                else
                {
                    _logger.ErrorFormat("Could not save the bridge of palette [{0}] to [{1}]", palette, filePath);
                }
            }
            catch (Exception exc)
            {
                _logger.ErrorFormat("Could not save the bridge of palette [{0}]: {1}", palette, exc);
            }
            _eventAggregator.Publish(new PaletteSaveStatusChangedEventPayload(palette, false, savedPalette));
            if (savedPalette != null && e.IsUserInitiated)
            {
                e.ModelContext.PaletteSelectionModel.SelectedPalette = savedPalette;
            }
        }

        /// <summary>
        /// The palette's name with its bridge item's, numbered when a file of that name is there already.
        /// </summary>
        private string GetNewFilePath(IPalette palette)
        {
            string folderPath = _paletteGroupModel.GetFolderPathForPaletteType(palette.PaletteOrigin, palette.PaletteType);
            if (!_fileUtility.DirectoryExists(folderPath))
            {
                _fileUtility.CreateDirectory(folderPath);
            }
            string fileName = _filePathChecker.GetSafeFileName(palette.NameWithBridgeToItem);
            string extension = _defaultFileExtensionProvider.DefaultSaveExtension;
            string filePath = _fileUtility.CombinePath(folderPath, fileName + extension);
            for (int number = 2; _fileUtility.FileExists(filePath); number++)
            {
                filePath = _fileUtility.CombinePath(folderPath, string.Format("{0} {1}{2}", fileName, number, extension));
            }
            return filePath;
        }
    }
}

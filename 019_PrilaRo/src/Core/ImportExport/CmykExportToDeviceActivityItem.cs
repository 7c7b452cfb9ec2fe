/*
 * Builds bridge palettes against one named bridge item for every palette in the master standard
 * group, then uploads all their colors to a mobile session, reporting progress and a final status
 * message. The constructor takes the tolerance, lighting and display models from the primary model
 * context. BeginExport copies the palette list and queues all the work through the delegate
 * helper. For each palette it loads color data, checks display and bridge gamut, briefly swaps in
 * this export's bridge conditions to generate a bridge palette, and then fills in per-color bridge
 * infos while a display profile is retained. Afterwards it flattens the colors, opens the session,
 * uploads through the color provider and sets IsCompleted last.
 */
using System.Collections.Generic;
using MobileCommunications;
using PrilaRo.Properties;
using WelroLio.Core;
using WelroLio.Core.Bridging;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ColorUtility;
using WelroLio.Core.Config;
using WelroLio.Core.ImportExport;
using WelroLio.Core.Models;
using WelroLio.Core.Utility;
using WelroLio.UI.Views;

namespace PrilaRo.Core.ImportExport
{
    public class CmykExportToDeviceActivityItem : ActivityItem, ICmykExportToDeviceActivityItem
    {
        /// <summary>
        /// The bridge target for this export. Its name labels the upload and it goes into every
        /// BridgeConditionsSet built in the loop.
        /// </summary>
        private readonly INamedBridgeItem _bridgeItem;
        /// <summary>
        /// Used only after all palettes are processed, to open the connection and upload the
        /// flattened color list.
        /// </summary>
        private readonly IMobileZenviraServiceSession _session;
        private readonly IPaletteGroupModel _paletteGroupModel;
        private readonly IDeltaEToleranceSelectionModel _deltaEToleranceSelectionModel;
        private readonly ILightingSpecSelectionModel _lightingSpecSelectionModel;
        private readonly ICurrentDisplayIndexProvider _displayIndexProvider;
        private readonly IBridgeInfoKeyProvider _bridgeInfoKeyProvider;
        private readonly IBridgeUtility _bridgeUtility;
        private readonly IDisplayProfileReferenceModel _displayProfileReferenceModel;
        private readonly IDisplayColorChecker _displayColorChecker;
        private readonly IBridgePaletteGenerator _bridgePaletteGenerator;
        private readonly IDelegateHelper _delegateHelper;
        private readonly IFileImporterExporter _fileImporterExporter;
        private readonly IBridgeGamutUtility _bridgeGamutUtility;
        private readonly IDisplayColorPaletteChecker _displayColorPaletteChecker;
        private readonly IAppLevelModel _appLevelModel;
        private readonly ICmykExportToDeviceColorProvider _cmykExportToDeviceColorProvider;

        public CmykExportToDeviceActivityItem(IMobileZenviraServiceSession session, INamedBridgeItem bridgeItem, 
                IModelContextListModel modelContextListModel, 
                IBridgeInfoKeyProvider bridgeInfoKeyProvider,
                IBridgeUtility bridgeUtility,
                IDisplayProfileReferenceModel displayProfileReferenceModel,
                IDisplayColorChecker displayColorChecker,
                IBridgePaletteGenerator bridgePaletteGenerator,
                IDelegateHelper delegateHelper,
                IFileImporterExporter fileImporterExporter,
                IBridgeGamutUtility bridgeGamutUtility,
                IDisplayColorPaletteChecker displayColorPaletteChecker,
                IAppLevelModel appLevelModel,
                IImageCache imageCache,
                IPaletteGroupModel paletteGroupModel,
                ICmykExportToDeviceColorProvider cmykExportToDeviceColorProvider)
            : base(Resources.CmykExportToDeviceActivityItem_ExportActivitySharingHeader, imageCache)
        {
            _bridgeItem = bridgeItem;
            _session = session;
            _bridgeInfoKeyProvider = bridgeInfoKeyProvider;
            _bridgeUtility = bridgeUtility;
            _displayProfileReferenceModel = displayProfileReferenceModel;
            _displayColorChecker = displayColorChecker;
            _bridgePaletteGenerator = bridgePaletteGenerator;
            _delegateHelper = delegateHelper;
            _fileImporterExporter = fileImporterExporter;
            _bridgeGamutUtility = bridgeGamutUtility;
            _displayColorPaletteChecker = displayColorPaletteChecker;
            _appLevelModel = appLevelModel;
            _cmykExportToDeviceColorProvider = cmykExportToDeviceColorProvider;
            _paletteGroupModel = paletteGroupModel;

            // The three models are taken once, at construction. Their selected tolerance, lighting
            // spec and display index are still read inside the loop, so each palette uses whatever
            // is selected when it is processed.
            var modelContext = modelContextListModel.PrimaryContext;
            _deltaEToleranceSelectionModel = modelContext.DeltaEToleranceSelectionModel;
            _lightingSpecSelectionModel = modelContext.LightingSpecSelectionModel;
            _displayIndexProvider = modelContext.DisplayIndexProvider;
        }

        public void BeginExport()
        {
            // The list constructor copies the group's palettes, so the queued work iterates a
            // fixed list.
            var systemPalettes = new List<IPalette>(_paletteGroupModel.MasterStandardGroup.Palettes);
            ProgressPercentage = 0;
            // Works out to 1 / Count. With 4 palettes each step is 0.25 and the progress reaches
            // 1.0 after the last one. With no palettes the step is infinite, but it is never added
            // because the loop does not run.
            double progressStep = 100.0 / systemPalettes.Count / 100;

            // BeginExport returns before any palette is processed. Callers learn the outcome only
            // through Message, ProgressPercentage and IsCompleted.
            _delegateHelper.BeginInvoke(() =>
            {
                var palettesList = new List<IPalette>();
                foreach (var palette in systemPalettes)
                {
                    Message = string.Format(Resources.CmykExportToDeviceActivityItem_ExportCmykBridgingMessage, palette.Name);
                    #region Loading palette colorValues for CMYK bridging
                    var gamutConditionsSet = new DisplayGamutConditionsSet(_displayIndexProvider.CurrentDisplayIndex, _deltaEToleranceSelectionModel.SelectedTolerance, _lightingSpecSelectionModel.SelectedLightingSpec);
                    var bridgeGamutConditionsSet = new BridgeGamutConditionsSet(_deltaEToleranceSelectionModel.SelectedTolerance, _lightingSpecSelectionModel.SelectedLightingSpec);

                    // Check for values of the current selected display
                    if (!palette.AreColorsAtLeastPartiallyLoaded)
                    {
                        // A full load runs only when nothing is loaded yet. Partially loaded
                        // palettes fall through to the display checker below.
                        _fileImporterExporter.LoadColorData(palette, false);
                    }
                    // if we have partial data, we need to check for it.
                    _displayColorPaletteChecker.CheckForCurrentDisplayValues(palette, gamutConditionsSet);
                    // Check for bridge gamut if we have a bridge
                    if (palette.HasBridgeToItem)
                    {
                        // This flags gamut against the palette's own existing bridge. It runs
                        // before its conditions are swapped out below.
                        _bridgeGamutUtility.SetIsBridgeColorOutOfGamut(palette.Colors, bridgeGamutConditionsSet);
                    }
                    _fileImporterExporter.LoadColorFileData(palette);
                    #endregion
                    #region Generate the bridging
                    // Save existing bridge conditions
                    var existingBridgeConditions = palette.BridgeConditions;
                    // The generator is called while the palette carries this export's bridge item
                    // and selections. The previous conditions are put back right after, so the
                    // palette's own bridge setting is left as it was.
                    var bridgeConditions = new BridgeConditionsSet(_bridgeItem, _deltaEToleranceSelectionModel.SelectedTolerance, _lightingSpecSelectionModel.SelectedLightingSpec);
                    palette.BridgeConditions = bridgeConditions;
                    var bridgePalette = _bridgePaletteGenerator.CreateBridgePalette(palette);
                    //Restore existing bridge conditions
                    palette.BridgeConditions = existingBridgeConditions;

                    // Retain is paired with the release after the color loop. Keep any new exit
                    // from this block between the two calls balanced.
                    _displayProfileReferenceModel.RetainDisplayProfile(gamutConditionsSet.DisplayIndex);
                    // One key per palette, derived from the export's bridge conditions. Colors
                    // that already hold an info under this key reuse it instead of generating a
                    // new one.
                    var bridgeInfoKey = _bridgeInfoKeyProvider.GenerateKey(bridgeConditions);
                    using (var bridgeInfoGenerator = _bridgeUtility.CreateBridgeInfoGenerator(bridgeConditions))
                    {
                        // Each color falls into one of three cases. Without a bridge on the
                        // palette, the key is cleared. A color with no color values is skipped and
                        // keeps its previous key. Otherwise a missing info is generated, and the
                        // key is then assigned.
                        foreach (var aColor in bridgePalette.Colors)
                        {
                            // Set initial state
                            if (!bridgePalette.HasBridgeToItem)
                            {
                                aColor.BridgeInfoKey = null;
                                continue;
                            }
                            else if (!aColor.HasColorValues)
                            {
                                // No source values to generate gamut condition
                                continue;
                            }
                            else if (!aColor.BridgeInfos.ContainsKey(bridgeInfoKey))
                            {
                                var bridgeInfo = bridgeInfoGenerator.GenerateAndAddBridgeInfo(aColor, bridgeInfoKey);

                                // Only newly generated bridge colors get display values checked.
                                // Reused infos are assumed to have them already.
                                _displayColorChecker.CheckForDisplayValues(bridgeInfo.BridgeColor, gamutConditionsSet);
                            }
                            aColor.BridgeInfoKey = bridgeInfoKey;
                        }
                        // Set after the loop, even when some colors were skipped for lacking color
                        // values.
                        bridgePalette.IsBridgeInfoComplete = true;
                    }

                    _displayProfileReferenceModel.ReleaseDisplayProfile(gamutConditionsSet.DisplayIndex);
                    #endregion
                    palettesList.Add(bridgePalette);
                    ProgressPercentage += progressStep;
                }

                // The upload phase has no per-step progress, so the bar switches to indeterminate.
                IsProgressIndeterminate = true;
                Message = Resources.CmykExportToDeviceActivityItem_ExportCmykPreparingDataMessage;

                // Colors are collected in palette order, then in color order within each palette,
                // and become one flat list for the upload.
                var colorList = new List<IColor>();
                foreach (var palette in palettesList)
                {
                    colorList.AddRange(palette.Colors);
                }

                // A failed open and a failed upload end the same way, with DefaultFailedStatus.
                // Only a successful upload sets DefaultCompletedStatus. The list is a
                // List<IColor>, which fits the IList<IColor> cast that
                // CmykExportToDeviceColorProvider applies to its user state.
                if (_session.Open(_appLevelModel.Title))
                {
                    Message = _session.UploadBridgeColorData(_bridgeItem.Name, _cmykExportToDeviceColorProvider, colorList)
                        ? DefaultCompletedStatus
                        : DefaultFailedStatus;
                }
                else
                {
                    Message = DefaultFailedStatus;
                }
                // Set on every path and after the final Message, so anything observing IsCompleted
                // sees the final status.
                IsCompleted = true;
            });
        }
    }
}

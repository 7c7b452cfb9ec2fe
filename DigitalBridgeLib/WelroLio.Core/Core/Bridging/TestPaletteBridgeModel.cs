using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NUnit.Framework;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ColorObjectSupport;
using WelroLio.Core.ColorUtility;
using WelroLio.Core.Events;
using WelroLio.Core.ImportExport;
using WelroLio.Core.Interop;
using WelroLio.Core.Models;
using WelroLio.Core.Utility;

namespace WelroLio.Core.Bridging
{
    /// <summary>
    /// The main window's palette shown and bridged through the colour engine stand-in (LittleCMS: sRGB display, the
    /// CMYK profile of Debian's libgs-common as bridge item), and its bridge saved.
    /// </summary>
    [TestFixture]
    public class TestPaletteBridgeModel
    {
        private const string CmykProfilePath = "/usr/share/color/icc/ghostscript/default_cmyk.icc";

        private class ToleranceList : IDeltaEToleranceListModel
        {
            private readonly IList<IDeltaETolerance> _tolerances = new List<IDeltaETolerance> { new DeltaETolerance(DeltaECalculations.DE2000, "Default", 3) };
            public IList<IDeltaETolerance> Tolerances { get { return _tolerances; } }
            public void SaveDeltaETolerances() { }
        }

        /// <summary>Keeps the palettes exported and where to.</summary>
        private class RecordingExporter : IFileImporterExporter
        {
            public readonly List<KeyValuePair<string, IPalette>> Exported = new List<KeyValuePair<string, IPalette>>();
            public IList<FileImportExportOption> ExportFileOptions { get { return null; } }
            public IList<FileImportExportOption> ImportFileOptions { get { return null; } }
            public IList<IPalette> ImportPaletteFile(string filePath, PaletteOrigins origin, PaletteTypes type) { return null; }
            public IList<IPalette> ImportPaletteFile(string filePath, PaletteOrigins origin, PaletteTypes type, ColorLoadMode colorLoadMode) { return null; }
            public bool ExportPaletteFile(IPalette palette, string filePath, IPaletteExportSettings exportSettings, string optionId)
            {
                Exported.Add(new KeyValuePair<string, IPalette>(filePath, palette));
                return true;
            }
            public bool LoadColorData(IPalette palette, bool shouldLoadTintColors) { return false; }
            public bool LoadColorFileData(IPalette palette) { return false; }
            public FileImportExportOption FindImportFileOptionById(string optionId) { return null; }
            public FileImportExportOption FindExportFileOptionById(string optionId) { return null; }
            public FileImportExportOption FindOptionByShortDescription(string shortDescription) { return null; }
            public void CleanUpWorkingFilesForPlugins() { }
        }

        private class FolderPerType : IPaletteGroupModel
        {
            public string RootPath;
            public IList<PaletteGroup> Groups { get { return null; } }
            public PaletteGroup MasterStandardGroup { get { return null; } }
            public bool CanGoToNextOrPrevious { get { return false; } }
            public IPalette GetPaletteAfter(IPalette palette) { return null; }
            public IPalette GetPaletteBefore(IPalette palette) { return null; }
            public string GetFolderPathForPaletteType(PaletteOrigins paletteOrigin, PaletteTypes paletteType) { return Path.Combine(RootPath, paletteOrigin + "-" + paletteType); }
        }

        private class DeckExtension : IDefaultFileExtensionProvider
        {
            public string DefaultSaveExtension { get { return ".deck"; } }
        }

        private TestEventBus _events;
        private RecordingExporter _exporter;
        private FolderPerType _folders;
        private PaletteListModel _paletteList;
        private ModelContextListModel _contexts;
        private Palette _palette;

        [SetUp]
        public void SetUp()
        {
            _events = new TestEventBus();
            EventAggregatorWrapper eventAggregator = new EventAggregatorWrapper(_events);
            _exporter = new RecordingExporter();
            _folders = new FolderPerType { RootPath = Path.Combine(Path.GetTempPath(), "TestPaletteBridgeModel" + Guid.NewGuid().ToString("N")) };
            _paletteList = new PaletteListModel(eventAggregator);
            _contexts = new ModelContextListModel(eventAggregator, new ToleranceList());
            new PaletteBridgeModel(eventAggregator, new BridgeUtility(), new BridgeInfoKeyProvider(),
                new BridgePaletteGenerator(new PaletteFactory(), new ColorFactory(new ColorValueFactory())),
                new DisplayColorPaletteChecker(new DisplayColorChecker()), _exporter, new PaletteExportSettingsFactory(), _folders, _paletteList,
                new FilePathChecker(), new DeckExtension(), new FileUtility(), new LogWrapper(null));

            _palette = new Palette { Name = "Deck", ObjectId = "DECK1", Columns = 3, IsMasterStandard = true, ColorsLoadedStatus = ColorLoadOperationStatuses.AllSuccessful };
            AddColor("Grey", new ColorValueLab(ColorValueGenerated.False, ColorSpecListModel.DefaultD50ColorSpec, 50, 0, 0));
            AddColor("Violet", new ColorValueLab(ColorValueGenerated.False, ColorSpecListModel.DefaultD50ColorSpec, 30, 80, -110));
            AddColor("Flat 18%", new ColorValueSpectral(ColorValueGenerated.False, ColorSpecListModel.DefaultD50ColorSpec,
                Enumerable.Repeat(0.18, 31).ToArray(), 400, 10));
            _paletteList.AddPalette(_palette);
        }

        [TearDown]
        public void TearDown()
        {
            if (Directory.Exists(_folders.RootPath))
            {
                Directory.Delete(_folders.RootPath, true);
            }
        }

        private void AddColor(string name, IColorValue value)
        {
            Color color = new Color { Name = name, ObjectId = name.ToUpperInvariant() };
            color.ColorValues.Add(value);
            _palette.Colors.Add(color);
        }

        private static void AssertLab(double l, double a, double b, IColorValueLab lab, double within)
        {
            Assert.AreEqual(l, lab.L, within);
            Assert.AreEqual(a, lab.A, within);
            Assert.AreEqual(b, lab.B, within);
        }

        /// <summary>
        /// Choosing a bridge item bridges the selected palette: each colour (Lab, or spectral: a flat 18 % reflectance
        /// under D50 is L 49.5) gets the CMYK of the item's profile and the Lab it reproduces, and a violet no press
        /// reaches is out of gamut; a palette bridged again gets the same bridge and its display values. Saving the
        /// bridge writes a user bridge palette (the colours with their CMYK bridge colours and the item's profile) into
        /// the user bridge folder, lists it, reports the save and selects it.
        /// </summary>
        [Test]
        public void SelectedPaletteIsBridgedToTheChosenCmykProfileAndSavedAsAListedUserBridgePalette()
        {
            IModelContext context = _contexts.PrimaryContext;
            context.PaletteSelectionModel.SelectedPalette = _palette;
            IColor grey = _palette.Colors[0];
            IColor violet = _palette.Colors[1];
            IColor flat = _palette.Colors[2];
            Assert.IsFalse(_palette.HasBridgeToItem);

            ProfileRecord cmykProfile = new ProfileRecord("Default CMYK", CmykProfilePath);
            context.BridgeToItemSelectionModel.DisplaySelectedBridgeToItem = cmykProfile;

            Assert.AreSame(cmykProfile, _palette.BridgeToItem);
            Assert.IsTrue(_palette.IsBridgeInfoComplete);
            Assert.AreEqual(2, _events.PublishedOf<PaletteBridgeStatusChangedEventPayload>().Count);
            IColorValueCmyk greyCmyk = grey.BridgeColor.ColorValues.Cmyk;
            Assert.Greater(greyCmyk.K + greyCmyk.C, 20);
            AssertLab(50, 0, 0, grey.BridgeColor.ColorValues.D50Lab, 3);
            Assert.IsFalse(grey.BridgeInfos[grey.BridgeInfoKey].IsOutOfGamut);
            Assert.IsTrue(violet.BridgeInfos[violet.BridgeInfoKey].IsOutOfGamut);
            AssertLab(49.5, 0, 0, flat.BridgeColor.ColorValues.D50Lab, 3);

            Palette update = new Palette { Name = "Deck", ObjectId = "DECK1", ColorsLoadedStatus = ColorLoadOperationStatuses.AllSuccessful };
            update.Colors.Add(new Color { Name = "Grey" });
            update.Colors[0].ColorValues.Add(new ColorValueLab(ColorValueGenerated.False, ColorSpecListModel.DefaultD50ColorSpec, 50, 0, 0));
            _events.Publish(new RebridgePaletteRequestedEventPayload(update, _palette.BridgeConditions,
                new DisplayGamutConditionsSet(0, context.DeltaEToleranceSelectionModel.SelectedTolerance, context.SelectedLightingSpec)));

            Assert.AreEqual(grey.BridgeInfoKey, update.Colors[0].BridgeInfoKey);
            Assert.AreEqual(greyCmyk.LogValue, update.Colors[0].BridgeColor.ColorValues.Cmyk.LogValue);
            Assert.IsNotNull(update.Colors[0].BridgeColor.DisplayColorValues);

            _events.Publish(new PaletteSaveBridgeRequestedInContextEventPayload(_palette, context, true));

            Assert.AreEqual(1, _exporter.Exported.Count);
            string filePath = _exporter.Exported[0].Key;
            IPalette saved = _exporter.Exported[0].Value;
            Assert.AreEqual(Path.Combine(_folders.RootPath, "UserCustom-Bridge", "Deck (Default CMYK).deck"), filePath);
            Assert.IsTrue(saved.IsUserCreatedGeneratedBridge);
            Assert.AreEqual("DECK1", saved.ContextPaletteObjectId);
            Assert.AreEqual(3, saved.Columns);
            Assert.AreEqual(filePath, saved.LocalDataFilePath);
            Assert.AreEqual(new FileInfo(CmykProfilePath).Length, saved.BridgeToItemBinaryData.Length);
            Assert.AreEqual(_palette.Colors.Select(color => color.BridgeColor.ColorValues.Cmyk.LogValue).ToArray(),
                saved.Colors.Select(color => color.BridgeColor.ColorValues.Cmyk.LogValue).ToArray());
            Assert.AreNotSame(_palette.Colors[0], saved.Colors[0]);
            Assert.Contains(saved, _paletteList.Palettes.ToList());
            IList<PaletteSaveStatusChangedEventPayload> statuses = _events.PublishedOf<PaletteSaveStatusChangedEventPayload>();
            Assert.AreEqual(2, statuses.Count);
            Assert.IsTrue(statuses[0].IsSaving);
            Assert.IsFalse(statuses[1].IsSaving);
            Assert.AreSame(_palette, statuses[1].Palette);
            Assert.AreSame(saved, statuses[1].ResultPalette);
            Assert.AreSame(saved, context.SelectedPalette);
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using NUnit.Framework;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.Core.ImportExport;
using WelroLio.Core.Utility;

namespace WelroLio.Core.Models
{
    [TestFixture]
    public class TestPaletteListModelLoader
    {
        /// <summary>Reads each ".pal" file as one palette named after the file; any other file fails.</summary>
        private class FileNameImporter : IFileImporterExporter
        {
            public IList<FileImportExportOption> ExportFileOptions { get { return null; } }
            public IList<FileImportExportOption> ImportFileOptions { get { return null; } }
            public IList<IPalette> ImportPaletteFile(string filePath, PaletteOrigins origin, PaletteTypes type) { return ImportPaletteFile(filePath, origin, type, ColorLoadMode.AllColors); }
            public IList<IPalette> ImportPaletteFile(string filePath, PaletteOrigins origin, PaletteTypes type, ColorLoadMode colorLoadMode)
            {
                if (Path.GetExtension(filePath) != ".pal") { throw new InvalidDataException(filePath); }
                return new List<IPalette> { new Palette { Name = Path.GetFileNameWithoutExtension(filePath), PaletteOrigin = origin, PaletteType = type } };
            }
            public bool ExportPaletteFile(IPalette palette, string filePath, IPaletteExportSettings exportSettings, string optionId) { return false; }
            public bool LoadColorData(IPalette palette, bool shouldLoadTintColors) { return false; }
            public bool LoadColorFileData(IPalette palette) { return false; }
            public FileImportExportOption FindImportFileOptionById(string optionId) { return null; }
            public FileImportExportOption FindExportFileOptionById(string optionId) { return null; }
            public FileImportExportOption FindOptionByShortDescription(string shortDescription) { return null; }
            public void CleanUpWorkingFilesForPlugins() { }
        }

        [Test]
        public void SystemPaletteFilesAreLoadedAndUnreadableOnesSkipped()
        {
            string folder = Path.Combine(Path.GetTempPath(), "TestPaletteListModelLoader" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                File.WriteAllText(Path.Combine(folder, "Deck B.pal"), "");
                File.WriteAllText(Path.Combine(folder, "Deck A.pal"), "");
                File.WriteAllText(Path.Combine(folder, "notes.txt"), "");
                AppFileUtility appFileUtility = new AppFileUtility { SystemPalettesFolderPath = folder };
                EventAggregatorWrapper events = new EventAggregatorWrapper(new EventAggregatorIgnoreImplementation());
                PaletteListModel paletteList = new PaletteListModel(events);
                PaletteListModelLoader loader = new PaletteListModelLoader(paletteList, new PaletteGroupModel(appFileUtility, paletteList, events),
                    new FileNameImporter(), new DelegateHelper(), new LogWrapper(null), null, null);

                loader.BeginLoadPalettes();
                for (int wait = 0; wait < 100 && !paletteList.AllInitialPalettesLoaded; wait++)
                {
                    Thread.Sleep(50);
                }

                Assert.IsTrue(paletteList.AllInitialPalettesLoaded);
                Assert.AreEqual(2, paletteList.Palettes.Count);
                Assert.AreEqual("Deck A", paletteList.Palettes[0].Name);
                Assert.AreEqual(PaletteOrigins.System, paletteList.Palettes[0].PaletteOrigin);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}

using System;
using System.IO;
using NUnit.Framework;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ColorObjectSupport;
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.Core.ImportExport;

namespace WelroLio.Core.Models
{
    [TestFixture]
    public class TestPaletteFromFilesCreator
    {
        /// <summary>A fan deck file dropped on the main window becomes one of the user's palettes, selected there.</summary>
        [Test]
        public void DroppedPaletteFileBecomesSelectedUserPaletteInItsGroupFolder()
        {
            string root = Path.Combine(Path.GetTempPath(), "TestPaletteFromFilesCreator" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            string droppedFile = Path.Combine(root, "Leaves.deck");
            try
            {
                TestEventBus events = new TestEventBus();
                InjectionContainer container = PluginTestContainer.CreateOverFolder(typeof(PaletteFromFilesCreator).Assembly, events, root);
                IColorFactory colorFactory = container.GetInstance<IColorFactory>();
                IPalette received = container.GetInstance<IPaletteFactory>().Create("Leaves", PaletteOrigins.Unknown, PaletteTypes.Fandeck);
                foreach (string name in new[] { "Leaf", "Lime" })
                {
                    IColor color = colorFactory.CreateFromLab(ColorValueGenerated.False, ColorSpecListModel.DefaultD50ColorSpec, 60, -40, 50);
                    color.Name = name;
                    received.Colors.Add(color);
                }
                IFileImporterExporter fileImporterExporter = container.GetInstance<IFileImporterExporter>();
                Assert.IsTrue(fileImporterExporter.ExportPaletteFile(received, droppedFile, container.GetInstance<IPaletteExportSettingsFactory>().CreateRetainAllOriginalColors(received), null));
                container.GetInstance<IPaletteFromFilesCreator>();
                IModelContext context = container.GetInstance<IModelContextListModel>().PrimaryContext;

                events.Publish(new CreatePaletteFromDroppedFilesRequestedEventPayload(context, new[] { droppedFile }));

                IPalette palette = context.SelectedPalette;
                Assert.IsNotNull(palette);
                Assert.AreEqual("Leaves", palette.Name);
                Assert.AreEqual(PaletteOrigins.UserCustom, palette.PaletteOrigin);
                Assert.AreEqual(PaletteTypes.Spot, palette.PaletteType);
                Assert.AreEqual(2, palette.Colors.Count);
                Assert.AreEqual(Path.Combine(root, "UserDataLocation", "Palettes", "UserCustom", "Spot", "Leaves.deck"), palette.LocalDataFilePath);
                Assert.IsTrue(File.Exists(palette.LocalDataFilePath));
                Assert.IsTrue(File.Exists(droppedFile), "the dropped file stays");
                CollectionAssert.Contains(container.GetInstance<IPaletteListModel>().Palettes, palette);
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}

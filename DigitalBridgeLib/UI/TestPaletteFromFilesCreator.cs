using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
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
                Assert.AreEqual(2, palette.Colors.Count);
                Assert.AreEqual(Path.Combine(root, "UserDataLocation", "Palettes", "UserCustom", "Spot", "Leaves.deck"), palette.LocalDataFilePath);
                Assert.IsTrue(File.Exists(droppedFile), "the dropped file stays");
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        /// <summary>
        /// A picture dropped with no palette selected becomes a user palette of its main colours (nothing to match them
        /// against), saved and selected; its file reads back with the colours, most frequent first, named by their rank.
        /// </summary>
        [Test]
        public void DroppedPictureWithNoPaletteSelectedBecomesSavedUserPalette()
        {
            string root = Path.Combine(Path.GetTempPath(), "TestPaletteFromFilesCreator" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            string picture = Path.Combine(root, "Sunset.png");
            try
            {
                using (Bitmap bitmap = new Bitmap(3, 1))
                {
                    bitmap.SetPixel(0, 0, System.Drawing.Color.FromArgb(230, 120, 40));
                    bitmap.SetPixel(1, 0, System.Drawing.Color.FromArgb(230, 120, 40));
                    bitmap.SetPixel(2, 0, System.Drawing.Color.FromArgb(40, 60, 200));
                    bitmap.Save(picture, ImageFormat.Png);
                }
                TestEventBus events = new TestEventBus();
                InjectionContainer container = PluginTestContainer.CreateOverFolder(typeof(PaletteFromFilesCreator).Assembly, events, root);
                container.RegisterSingletonInstance<IAppLevelModel>(new PluginTestContainer.AppLevel());
                container.GetInstance<IPaletteFromFilesCreator>();
                IModelContext context = container.GetInstance<IModelContextListModel>().PrimaryContext;

                events.Publish(new CreatePaletteFromDroppedFilesRequestedEventPayload(context, new[] { picture }));

                Assert.IsTrue(SpinWait.SpinUntil(() => context.SelectedPalette != null, 10000), "saved and selected");
                Assert.AreEqual(Path.Combine(root, "UserDataLocation", "Palettes", "UserCustom", "Spot", "Sunset.deck"), context.SelectedPalette.LocalDataFilePath);
                IPalette saved = container.GetInstance<IFileImporterExporter>().ImportPaletteFile(context.SelectedPalette.LocalDataFilePath, PaletteOrigins.UserCustom, PaletteTypes.Spot)[0];
                CollectionAssert.AreEqual(new[] { "1", "2" }, saved.Colors.Select(color => color.Name));
                Assert.AreEqual(230, saved.Colors[0].ColorValues.Srgb.R, 0.5);
                Assert.AreEqual(200, saved.Colors[1].ColorValues.Srgb.B, 0.5);
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}

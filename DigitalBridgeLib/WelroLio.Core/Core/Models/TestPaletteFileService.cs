using System;
using System.Collections.Generic;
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
    /// <summary>
    /// The palette files as the application keeps them: the container set up as the shell does, the
    /// user data folder in a temporary folder, the palettes written as fan decks (.deck) by the
    /// fan-deck plug-in over the MeldaRio stand-in.
    /// </summary>
    [TestFixture]
    public class TestPaletteFileService
    {
        private string _root;

        [SetUp]
        public void SetUp()
        {
            _root = Path.Combine(Path.GetTempPath(), "TestPaletteFileService" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_root);
        }

        [TearDown]
        public void TearDown()
        {
            Directory.Delete(_root, true);
        }

        /// <summary>The application's container with its palette list loaded from the temporary folders.</summary>
        private InjectionContainer StartApplication(TestEventBus events)
        {
            InjectionContainer container = PluginTestContainer.CreateOverFolder(typeof(PaletteFileService).Assembly, events, _root);
            IPaletteListModel paletteList = container.GetInstance<IPaletteListModel>();
            container.GetInstance<IPaletteListModelLoader>().BeginLoadPalettes();
            for (int wait = 0; wait < 200 && !paletteList.AllInitialPalettesLoaded; wait++)
            {
                Thread.Sleep(50);
            }
            Assert.IsTrue(paletteList.AllInitialPalettesLoaded);
            return container;
        }

        private static IPalette CreatePalette(InjectionContainer container, string name)
        {
            IColorFactory colorFactory = container.GetInstance<IColorFactory>();
            IPalette palette = container.GetInstance<IPaletteFactory>().Create(name, PaletteOrigins.UserCustom, PaletteTypes.Spot);
            palette.Columns = 2;
            for (int i = 0; i < 2; i++)
            {
                IColor color = colorFactory.CreateFromLab(ColorValueGenerated.False, ColorSpecListModel.DefaultD50ColorSpec, 40 + i, 20, -30);
                color.Name = name + " " + (i + 1);
                color.PageNumber = 1;
                color.PageOffset = i + 1;
                palette.Colors.Add(color);
            }
            return palette;
        }

        [Test]
        public void SavedPaletteIsListedReloadedMovedAndDeleted()
        {
            TestEventBus events = new TestEventBus();
            InjectionContainer container = StartApplication(events);
            Assert.AreEqual(1, events.PublishedOf<PaletteGroupsRegeneratedEventPayload>().Count, "groups regenerated once after the first load");

            IPalette palette = CreatePalette(container, "My Blues");
            palette.ContextPaletteName = "Blue Fan Deck";
            palette.ContextPaletteObjectId = "B1E5";
            events.Publish(new PaletteSaveRequestedEventPayload(palette));

            string spotFolder = Path.Combine(_root, "UserDataLocation", "Palettes", "UserCustom", "Spot");
            Assert.AreEqual(Path.Combine(spotFolder, "My Blues.deck"), palette.LocalDataFilePath);
            Assert.IsTrue(File.Exists(palette.LocalDataFilePath));
            CollectionAssert.AreEqual(new[] { true, false }, events.PublishedOf<PaletteSaveStatusChangedEventPayload>().Select(e => e.IsSaving).ToList());
            CollectionAssert.Contains(container.GetInstance<IPaletteListModel>().Palettes, palette);
            Assert.AreEqual(2, events.PublishedOf<PaletteGroupsRegeneratedEventPayload>().Count, "groups regenerated when the palette was added");

            // A second start finds the palette in its group with its context, read header-only; saved again, it keeps its colours.
            InjectionContainer restarted = StartApplication(new TestEventBus());
            IPalette reloaded = restarted.GetInstance<IPaletteListModel>().GetPaletteWithId(palette.ObjectId, PaletteOrigins.UserCustom, PaletteTypes.Spot);
            Assert.AreEqual("My Blues", reloaded.Name);
            Assert.IsFalse(reloaded.HasColors);
            Assert.AreEqual("Blue Fan Deck", reloaded.ContextPaletteName);
            Assert.AreEqual("B1E5", reloaded.ContextPaletteObjectId);
            reloaded.VersionNumber = 7;
            Assert.IsTrue(restarted.GetInstance<IPaletteFileService>().SavePalette(reloaded));
            IPalette saved = restarted.GetInstance<IFileImporterExporter>().ImportPaletteFile(reloaded.LocalDataFilePath, PaletteOrigins.UserCustom, PaletteTypes.Spot)[0];
            Assert.AreEqual(new[] { "My Blues 1", "My Blues 2" }, saved.Colors.Select(color => color.Name).ToArray());
            Assert.AreEqual(41, ((IColorValueLab)saved.Colors[1].ColorValues.First(value => value.ColorSpace == ColorSpaces.Lab)).L, 0.01);
            Assert.AreEqual(7, saved.VersionNumber);

            palette.PaletteType = PaletteTypes.ProcessFanDeck;
            events.Publish(new PaletteMoveFileRequestedEventPayload(palette));
            Assert.AreEqual(Path.Combine(_root, "UserDataLocation", "Palettes", "UserCustom", "ProcessFanDeck", "My Blues.deck"), palette.LocalDataFilePath);
            Assert.IsTrue(File.Exists(palette.LocalDataFilePath));
            Assert.IsFalse(File.Exists(Path.Combine(spotFolder, "My Blues.deck")));
            Assert.AreSame(palette, events.PublishedOf<PaletteFileMovedEventPayload>().Single().Palette);

            events.Publish(new PaletteDeleteRequestedEventPayload(palette));
            Assert.IsFalse(File.Exists(palette.LocalDataFilePath));
            CollectionAssert.DoesNotContain(container.GetInstance<IPaletteListModel>().Palettes, palette);
        }
    }
}

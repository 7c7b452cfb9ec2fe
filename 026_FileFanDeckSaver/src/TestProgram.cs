using System.IO;
using FileFanDeckPlugin.Core.ImportExport;
using FileFanDeckPlugin.Core.Utility;
using NUnit.Framework;
using PrilaRo.Core.Config;
using Unity;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ColorObjectSupport;
using WelroLio.Core.Config;
using WelroLio.Core.ImportExport;
using WelroLio.Core.Utility;

namespace FileFanDeckSaver
{
    /// <summary>
    /// Runs FileFanDeckSaver.exe the way the fan deck plugin does: a packet file written with
    /// BinarySerializerWrapper, the program started with the packet and a log path.
    /// </summary>
    [TestFixture]
    public class TestProgram
    {
        private string _dir;
        private InjectionContainer _container;

        [SetUp]
        public void SetUp()
        {
            _dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(_dir);
            // As the program does: nothing is created at registration.
            _container = new InjectionContainer(new InjectionContainerImplementationUnity(new UnityContainer())) { UseTypeAutoInstantiation = false };
            _container.RegisterContainingAssembly();
            _container.RegisterAssembly(typeof(IFanDeckPaletteConverter).Assembly);
        }

        [TearDown]
        public void TearDown()
        {
            Directory.Delete(_dir, true);
        }

        private int RunSaver(string arguments)
        {
            // exit codes arrive mod 256 on Linux
            return _container.GetInstance<IProcessUtility>().ExecProcessRedirectOutput("FileFanDeckSaver.exe", arguments) & 0xFF;
        }

        [Test]
        public void SavesThePacketPaletteAsAFanDeck()
        {
            IColorValueFactory valueFactory = _container.GetInstance<IColorValueFactory>();
            IPalette palette = _container.GetInstance<IPaletteFactory>().Create("Test Deck", PaletteOrigins.UserCustom, PaletteTypes.Spot);
            palette.Columns = 3;
            int[] pages = { 1, 1, 2 };
            int[] offsets = { 1, 2, 1 };
            for (int i = 0; i < 3; i++)
            {
                Color color = new Color { Name = "C" + (i + 1), PageNumber = pages[i], PageOffset = offsets[i] };
                color.ColorValues.Add(valueFactory.CreateLab(ColorValueGenerated.False, ColorSpecListModel.DefaultD50ColorSpec, 50 + i, 10, -10));
                palette.Colors.Add(color);
            }
            Color tint = new Color { Name = "C1 50", TintPercentage = 50 };
            tint.ColorValues.Add(valueFactory.CreateLab(ColorValueGenerated.False, ColorSpecListModel.DefaultD50ColorSpec, 75, 5, -5));
            // a tint without an HTML value gets the one of its own sRGB, not its base colour's
            palette.Colors[0].ColorValues.Add(valueFactory.CreateSrgb(ColorValueGenerated.False, ColorSpecListModel.DefaultSrgbColorSpec, 10, 20, 30));
            tint.ColorValues.Add(valueFactory.CreateSrgb(ColorValueGenerated.False, ColorSpecListModel.DefaultSrgbColorSpec, 200, 210, 220));
            palette.Colors[0].Tints.Add(tint);

            string packetPath = Path.Combine(_dir, "save.pkt");
            string deckPath = Path.Combine(_dir, "saved.deck");
            string logPath = Path.Combine(_dir, "save.log");
            IPaletteExportSettings settings = _container.GetInstance<IPaletteExportSettingsFactory>().CreateRetainAllOriginalColors(palette);
            new BinarySerializerWrapper<SaveProcessConfig>(_container.GetInstance<ILogger>(), _container.GetInstance<IFileUtility>())
                .WriteToFile(packetPath, new SaveProcessConfig(palette, deckPath, settings, true));

            Assert.AreEqual((int)ExternalSaveReturnCodes.Success, RunSaver(string.Format("\"{0}\" \"{1}\"", packetPath, logPath)));
            StringAssert.Contains("Save result: success", File.ReadAllText(logPath));

            IPalette saved = _container.GetInstance<IFanDeckPaletteConverter>().ConvertFromFile(deckPath, PaletteOrigins.UserCustom, PaletteTypes.Spot, ColorLoadMode.AllColors);
            Assert.AreEqual("Test Deck", saved.Name);
            Assert.AreEqual(3, saved.Colors.Count);
            // the short first page is padded, so C3 still starts page 2
            Assert.AreEqual("C3", saved.Colors[2].Name);
            Assert.AreEqual(2, saved.Colors[2].PageNumber);
            Assert.AreEqual(1, saved.Colors[2].PageOffset);
            Assert.AreEqual(52, saved.Colors[2].ColorValues.D50Lab.L, 1e-9);
            Assert.AreEqual(75, saved.Colors[0].Tints[0].ColorValues.D50Lab.L, 1e-9);
            Assert.AreEqual("#C8D2DC", saved.Colors[0].Tints[0].ColorValues.Html.Value);
        }

        [Test]
        public void ExitsWithTheErrorCodesWithoutArgumentsOrPacket()
        {
            Assert.AreEqual((int)ExternalSaveReturnCodes.NoArgs & 0xFF, RunSaver(""));
            Assert.AreEqual((int)ExternalSaveReturnCodes.NoConfig & 0xFF, RunSaver(string.Format("\"{0}\" \"{1}\"", Path.Combine(_dir, "missing.pkt"), Path.Combine(_dir, "save.log"))));
        }
    }
}

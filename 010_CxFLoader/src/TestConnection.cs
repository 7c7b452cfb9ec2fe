using System;
using System.IO;
using NUnit.Framework;
using SpectroEyeFileHandler;
using SpectroEyeSimulator;

namespace CxFLoader
{
    /// <summary>
    /// Runs the SpectroEye commands through Connection and SerialConnection against the instrument
    /// simulator (stubs/SpectroEyeSimulator) on a pty. Mono's SerialPort opens a pty only with
    /// LD_PRELOAD=libptyshim.so (built beside the assemblies).
    /// </summary>
    [TestFixture]
    public class TestConnection
    {
        private SpectroEyeInstrument instrument;
        private PseudoTerminal pty;
        private Connection connection;

        [SetUp]
        public void StartSimulator()
        {
            string preload = Environment.GetEnvironmentVariable("LD_PRELOAD");
            if (preload == null || !preload.Contains("libptyshim.so"))
            {
                Assert.Ignore("Needs LD_PRELOAD=<build/bin>/libptyshim.so to open the simulator's pty as a serial port.");
            }
            instrument = new SpectroEyeInstrument();
            pty = new PseudoTerminal(instrument);
            connection = new Connection(Connection.DeviceType.eSpectroEye, new SerialConnection(pty.SlavePath, 57600));
        }

        [TearDown]
        public void StopSimulator()
        {
            if (pty != null)
            {
                pty.Dispose();
            }
        }

        [Test]
        public void IdentifiesDeviceAndLanguage()
        {
            Assert.IsTrue(connection.Connected);
            Assert.AreEqual("SpectroEye", connection.Instrument.Name);
            Assert.AreEqual("12345", connection.Instrument.SerialNumber);
            Assert.AreEqual("3.01", connection.Instrument.FirmwareVersion);
            instrument.LanguageCode = 0xD3;
            GetLanguageCommand language = new GetLanguageCommand();
            connection.SendCommand(language, null);
            Assert.AreEqual(Language.eFrench, language.InstrumentLanguage);
        }

        [Test]
        public void InstallsListsRetrievesAndDeletesReferenceLibrary()
        {
            Assert.IsTrue(connection.Connected);
            string cxf = TestSpectroEyeFileManager.WriteCxF("Inks.cxf", 3, false);
            connection.SendCommand(new InstallColorLibraryCommand(cxf), null);
            StringAssert.Contains("String=Color 2", System.Text.Encoding.ASCII.GetString(instrument.Files("A:")["INKS.LIB"].Data.ToArray()));

            GetReferenceLibrariesCommand list = new GetReferenceLibrariesCommand();
            connection.SendCommand(list, null);
            Assert.AreEqual(1, list.ColorLibraries.Count);
            Assert.AreEqual("INKS.LIB", list.ColorLibraries[0].Filename);

            string folder = Path.GetTempPath();
            connection.SendCommand(new RetrieveReferenceLibraryCommand("INKS.LIB", folder, "Inks-back.cxf"), null);
            Library retrieved = new Library(Path.Combine(folder, "Inks-back.cxf"));
            Assert.AreEqual("SpectroEyeCxFLoader2", Library.LoadCxF(retrieved.CxFFileName).get_FileInformation().get_Creator());
            Assert.AreEqual(3, retrieved.Colors.Count);
            Assert.AreEqual("Color 1", retrieved.Colors[1].Name);
            Assert.AreEqual(0.36, retrieved.Colors[1].ReflectanceSpectra[CxFHelper.PhysicalFilter.eNoFilter].Values[35], 1e-9);

            connection.SendCommand(new DeleteCommand("INKS.LIB"), null);
            Assert.AreEqual(0, instrument.Files("A:").Count);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Text;
using CxFLoader;
using NUnit.Framework;
using SpectroEyeFileHandler;
using SpectroEyeSimulator;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ColorObjectSupport;
using WelroLio.Core.Utility;

namespace SpectroEyeLib
{
    /// <summary>
    /// Uploads a CxF colour guide into a device slot and formats a drive against the instrument simulator on a pty
    /// (needs LD_PRELOAD=libptyshim.so).
    /// </summary>
    [TestFixture]
    public class TestSpectroEyeCxfLoaderWrapper
    {
        private SpectroEyeInstrument instrument;
        private PseudoTerminal pty;
        private string cxf;
        private IPalette palette;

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
            cxf = TestSpectroEyeFileManager.WriteCxF("SeGuide.cxf", 101, false);
            palette = new PaletteFactory().Create("Guide", PaletteOrigins.Unknown, PaletteTypes.Undefined);
            ColorFactory colorFactory = new ColorFactory(new ColorValueFactory());
            for (int i = 0; i < 101; i++)
            {
                palette.Colors.Add(colorFactory.CreateFromSrgb(ColorValueGenerated.False, i, 100, 50));
            }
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
        public void UploadsColorGuideIntoFirstFreeSlot()
        {
            StringBuilder log = new StringBuilder();
            DeviceUploadResults result = new SpectroEyeCxfLoaderWrapper(new StringUtility())
                .UploadCxfToDevice(cxf, pty.SlavePath, 57600, palette, log, null, null);
            Assert.AreEqual(DeviceUploadResults.Succeeded, result, log.ToString());
            List<byte> guide = instrument.Files("B:")["SEGUIDE.CGD"].Data;
            Assert.AreEqual(16, guide[2] * 256 + guide[3]);
        }

        [Test]
        public void FormatsFullDeviceAndUploadsIntoFirstSlot()
        {
            SpectroEyeInstrument.DeviceFile other = new SpectroEyeInstrument.DeviceFile { CreatedSize = 2000000 };
            other.Data.AddRange(new byte[] { 0, 1, 0, 17, 0, 10, 0, 0, 0, 0, 0, 0 });
            other.Data.AddRange(Encoding.ASCII.GetBytes("Other17".PadRight(32, '\0')));
            instrument.Files("B:")["OTHER17.CGD"] = other;
            instrument.FreeSpace = 0;
            StringBuilder log = new StringBuilder();
            DeviceUploadResults result = new SpectroEyeCxfLoaderWrapper(new StringUtility())
                .UploadCxfToDevice(cxf, pty.SlavePath, 57600, palette, log, null, isCustomLanguage => true);
            Assert.AreEqual(DeviceUploadResults.Succeeded, result, log.ToString());
            List<byte> guide = instrument.Files("B:")["SEGUIDE.CGD"].Data;
            Assert.AreEqual(16, guide[2] * 256 + guide[3]);
        }

        [Test]
        public void CancelsWhenAllSlotsAreFullAndUserDeclines()
        {
            for (int slot = 16; slot <= 20; slot++)
            {
                SpectroEyeInstrument.DeviceFile file = new SpectroEyeInstrument.DeviceFile();
                file.Data.AddRange(new byte[] { 0, 1, 0, (byte)slot, 0, 10, 0, 0, 0, 0, 0, 0 });
                file.Data.AddRange(Encoding.ASCII.GetBytes(("Other" + slot).PadRight(32, '\0')));
                instrument.Files("B:")["OTHER" + slot + ".CGD"] = file;
            }
            IDictionary<SpectroEyeSlots, string> offered = null;
            DeviceUploadResults result = new SpectroEyeCxfLoaderWrapper(new StringUtility()).UploadCxfToDevice(cxf, pty.SlavePath, 57600,
                palette, new StringBuilder(), slots => { offered = slots; return new SpectroEyeOverwriteDataDecision { ShouldOverwriteSlot = false }; }, null);
            Assert.AreEqual(DeviceUploadResults.Cancelled, result);
            Assert.AreEqual("Other18", offered[SpectroEyeSlots.Slot18]);
            Assert.AreEqual(5, instrument.Files("B:").Count);
        }

        [Test]
        public void FormatsReferenceLibraryDrive()
        {
            instrument.Files("A:")["OLD.LIB"] = new SpectroEyeInstrument.DeviceFile();
            Connection connection = new Connection(Connection.DeviceType.eSpectroEye, new CxFLoader.SerialConnection(pty.SlavePath, 57600));
            Assert.IsTrue(connection.Connected);
            new SpectroEyeDriveFormatter().FormatReferenceLibraryDrive(connection);
            Assert.AreEqual(0, instrument.Files("A:").Count);
        }
    }
}

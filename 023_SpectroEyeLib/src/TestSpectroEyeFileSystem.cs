using System;
using System.Linq;
using NUnit.Framework;
using SpectroEyeSimulator;
using WelroLio.Core.Utility;

namespace SpectroEyeLib
{
    /// <summary>
    /// Finds the baud rate, reads the device and moves a file up and down through SerialConnection, SpectroEyeDriver
    /// and SpectroEyeFileSystem against the instrument simulator on a pty (needs LD_PRELOAD=libptyshim.so).
    /// </summary>
    [TestFixture]
    public class TestSpectroEyeFileSystem
    {
        private SpectroEyeInstrument instrument;
        private PseudoTerminal pty;
        private SpectroEyeDriver driver;
        private SpectroEyeFileSystem fileSystem;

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
            ILogger logger = new ConsoleLogImplementation("SpectroEye");
            SerialConnection connection = new SerialConnection(logger, new DelegateHelper());
            connection.PortName = pty.SlavePath;
            driver = new SpectroEyeDriver(connection, logger);
            fileSystem = new SpectroEyeFileSystem(driver, new StringUtility(), logger, new CultureConverter());
        }

        [TearDown]
        public void StopSimulator()
        {
            if (driver != null)
            {
                driver.Disconnect();
            }
            if (pty != null)
            {
                pty.Dispose();
            }
        }

        [Test]
        public void InitializesAndReadsDevice()
        {
            Assert.IsTrue(driver.InitializeWithBestBaudRate());
            fileSystem.ReadDevice();
            Assert.AreEqual("SpectroEye", fileSystem.DeviceInfo.Name);
            Assert.AreEqual("12345", fileSystem.DeviceInfo.SerialNumber);
            Assert.AreEqual("3.01", fileSystem.DeviceInfo.FirmwareVersion);
            Assert.AreEqual(3.01, fileSystem.DeviceInfo.FirmwareVersionNumeric);
            Assert.AreEqual("A:", fileSystem.CurrentDriveName);
            Assert.AreEqual(2000000, fileSystem.CurrentDriveFreeSpace);
        }

        [Test]
        public void UploadsDownloadsAndDeletesFile()
        {
            Assert.IsTrue(driver.InitializeWithBestBaudRate());
            fileSystem.ChangeDrive("B:");
            Assert.AreEqual("B:", fileSystem.CurrentDriveName);
            byte[] data = Enumerable.Range(0, 1300).Select(i => (byte)(i % 251 + 1)).ToArray();
            fileSystem.UploadFile("NOTES   .TXT", data);
            SpectroEyeFileEntry entry = fileSystem.CurrentDirFiles.Single(file => file.FileType == SpectroEyeFileTypes.File);
            Assert.AreEqual("NOTES.TXT", entry.Name);
            Assert.AreEqual(1536, entry.Size);
            CollectionAssert.AreEqual(data, fileSystem.DownloadFile("NOTES   .TXT"));
            fileSystem.DeleteFile("NOTES   .TXT");
            Assert.AreEqual(0, instrument.Files("B:").Count);
        }

        [Test]
        public void UploadsAndDownloadsBlockSummingPast16Bits()
        {
            Assert.IsTrue(driver.InitializeWithBestBaudRate());
            fileSystem.ChangeDrive("B:");
            byte[] data = Enumerable.Range(0, 512).Select(i => (byte)(0x80 + i % 128)).ToArray();
            fileSystem.UploadFile("IMAGE   .BIN", data);
            CollectionAssert.AreEqual(data, fileSystem.DownloadFile("IMAGE   .BIN"));
        }
    }
}

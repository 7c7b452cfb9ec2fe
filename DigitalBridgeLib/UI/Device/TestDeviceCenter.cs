using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using AlraLio.DeviceServices;
using NUnit.Framework;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ColorObjectSupport;
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.Core.ImportExport;
using WelroLio.Core.Models;

namespace WelroLio.Core.Device
{
    [TestFixture]
    public class TestDeviceCenter
    {
        private const int WaitMilliseconds = 10000;

        /// <summary>
        /// The simulated instrument of the device services stand-in (libAlraLioDevice.so) through
        /// 029 and the device centre: it arrives uncalibrated (a button press asks for calibration),
        /// calibrates, and measures its sample (set to a 20 % grey) into a colour holding the sample's spectrum and
        /// its D50 L*a*b*. That colour, added to a user palette, is saved with it.
        /// </summary>
        [Test]
        public void DeviceArrivesCalibratesAndMeasuresItsSample()
        {
            string controlFile = Path.Combine(Path.GetTempPath(), "AlraLioDeviceCenter.ctl");
            File.WriteAllText(controlFile, string.Empty);
            Environment.SetEnvironmentVariable("ALRALIO_DEVICE_CONTROL", controlFile);
            string root = Path.Combine(Path.GetTempPath(), "TestDeviceCenter" + Guid.NewGuid().ToString("N"));
            TestEventBus events = new TestEventBus();
            InjectionContainer container = PluginTestContainer.CreateOverFolder(typeof(DeviceCenter).Assembly, events, root);
            container.RegisterSingletonInstance<IAppLevelModel>(new PluginTestContainer.AppLevel());
            IDeviceCenter deviceCenter = container.GetInstance<IDeviceCenter>();
            IMeasurementSetToColorConverter converter = container.GetInstance<IMeasurementSetToColorConverter>();

            List<XRCalibrationStatus> statuses = new List<XRCalibrationStatus>();
            List<IList<IColor>> measurements = new List<IList<IColor>>();
            AutoResetEvent calibrationNeeded = new AutoResetEvent(false);
            AutoResetEvent measured = new AutoResetEvent(false);
            deviceCenter.DeviceUpdateReceived += (device, changeType) =>
            {
                lock (statuses)
                {
                    statuses.Add(device.CalibrationStatus);
                }
            };
            deviceCenter.CalibrationNeeded += device => calibrationNeeded.Set();
            deviceCenter.MeasuredColorsReceived += (device, measurementSet) =>
            {
                measurements.Add(converter.Convert(measurementSet, device.ModelNumber, true, MeasurementUVFilters.NotSet));
                measurementSet.Dispose();
                measured.Set();
            };

            Assert.IsTrue(SpinWait.SpinUntil(() => deviceCenter.Devices.Count == 1, WaitMilliseconds), "arrival");
            IDevice simulatedDevice = deviceCenter.Devices[0];
            Assert.AreEqual("i1 Pro", simulatedDevice.Name);
            Assert.IsTrue(simulatedDevice.IsAvailableToApplication);
            Assert.IsNull(simulatedDevice.GetAttributeStringValue("ProductType"));
            Assert.IsTrue(string.IsNullOrEmpty(simulatedDevice.License));
            Assert.AreEqual(XRCalibrationStatus.NotCalibrated, simulatedDevice.CalibrationStatus);

            File.AppendAllText(controlFile, "button\n");
            Assert.IsTrue(calibrationNeeded.WaitOne(WaitMilliseconds), "calibration needed");

            simulatedDevice.SendCalibrateCommand();
            Assert.IsTrue(SpinWait.SpinUntil(() => { lock (statuses) { return statuses.Contains(XRCalibrationStatus.Calibrated); } }, WaitMilliseconds), "calibrated");
            Assert.Contains(XRCalibrationStatus.Calibrating, statuses);
            Assert.IsTrue(simulatedDevice.IsAvailableToMeasureReflective);

            File.AppendAllText(controlFile, "sample 0.2\nbutton\n");
            Assert.IsTrue(measured.WaitOne(WaitMilliseconds), "grey measured");

            IColor grey = measurements[0].Single();
            Assert.AreEqual(116 * Math.Pow(0.2, 1.0 / 3) - 16, grey.ColorValues.D50Lab.L, 0.01);
            Assert.AreEqual(MeasurementUVFilters.UVExcluded, grey.ColorValues.D50Lab.ColorSpec.MeasurementUVFilter);
            IColorValueSpectral spectral = grey.ColorValues.BestSpectral;
            Assert.AreEqual(400, spectral.FirstWavelength);
            Assert.AreEqual(700, spectral.LastWavelength);
            Assert.That(spectral.Reflectances, Has.All.EqualTo(0.2));

            // A measured colour that matches nothing comes back as it is, with the source data the measurement watcher gives
            // it; the edit grid adds it to the user palette and saves that (its steps, WPF, done here).
            IPalette userPalette = container.GetInstance<IPaletteFactory>().Create("My Colors", PaletteOrigins.UserCustom, PaletteTypes.Spot);
            container.GetInstance<IPaletteListModel>().AddPalettes(new[] { userPalette });
            grey.SourceData = new SourceDataContainer(simulatedDevice.DisplayName, SourceDataOriginTypes.Measurement,
                container.GetInstance<IColorValueProvider>().GetOrGenerateBestSpectral(grey.ColorValues));
            userPalette.Colors.Add(grey);
            container.GetInstance<IPaletteFileService>();
            events.Publish(new PaletteSaveRequestedEventPayload(userPalette));
            Assert.IsTrue(File.Exists(userPalette.LocalDataFilePath), "saved");
            IPalette saved = container.GetInstance<IFileImporterExporter>().ImportPaletteFile(userPalette.LocalDataFilePath, PaletteOrigins.UserCustom, PaletteTypes.Spot)[0];
            Assert.AreEqual("1", saved.Colors.Single().Name);
            Assert.AreEqual(grey.ColorValues.D50Lab.L, saved.Colors.Single().ColorValues.D50Lab.L, 0.01);
            Directory.Delete(root, true);
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using AlraLio.DeviceServices;
using NUnit.Framework;
using PrilaRo.Core.Config;
using Unity;
using WelroLio.Core.Config;
using WelroLio.Core.Device;
using WelroLio.Core.Utility;

namespace PrilaRo.Core.Device
{
    [TestFixture]
    public class TestDeviceMeasurementModeFilter
    {
        /// <summary>
        /// The simulated instrument (libAlraLioDevice.so) unplugged and plugged in again: the filter
        /// passes on its departure and its arrival once each.
        /// </summary>
        [Test]
        public void ReplugReportsOneDepartureAndOneArrival()
        {
            string controlFile = Path.Combine(Path.GetTempPath(), "TestDeviceMeasurementModeFilter" + Guid.NewGuid().ToString("N") + ".ctl");
            File.WriteAllText(controlFile, string.Empty);
            Environment.SetEnvironmentVariable("ALRALIO_DEVICE_CONTROL", controlFile);
            InjectionContainer container = new InjectionContainer(new InjectionContainerImplementationUnity(new UnityContainer())) { UseTypeAutoInstantiation = false };
            container.RegisterContainingAssembly();
            IDeviceCenter deviceCenter = container.GetInstance<IDeviceCenter>();
            Assert.IsTrue(SpinWait.SpinUntil(() => deviceCenter.Devices.Count == 1, 10000), "arrival");

            DeviceMeasurementModeFilter filter = new DeviceMeasurementModeFilter(deviceCenter, new DelegateHelper());
            List<XRDeviceCenterDeviceChangeType> changes = new List<XRDeviceCenterDeviceChangeType>();
            filter.DeviceUpdateReceived += (device, changeType) =>
            {
                lock (changes)
                {
                    changes.Add(changeType);
                }
            };
            File.AppendAllText(controlFile, "unplug\nplug\n");
            Assert.IsTrue(SpinWait.SpinUntil(() => { lock (changes) { return changes.Contains(XRDeviceCenterDeviceChangeType.Arrival); } }, 10000), "arrival again");
            Thread.Sleep(500);
            File.Delete(controlFile);

            lock (changes)
            {
                Assert.AreEqual(1, changes.Count(change => change == XRDeviceCenterDeviceChangeType.Departure), "departures");
                Assert.AreEqual(1, changes.Count(change => change == XRDeviceCenterDeviceChangeType.Arrival), "arrivals");
            }
        }
    }
}

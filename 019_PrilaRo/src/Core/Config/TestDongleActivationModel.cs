using System.Collections.Generic;
using System.Threading;
using AlraLio.DeviceServices;
using NUnit.Framework;
using Unity;
using WelroLio.Core.Config;
using WelroLio.Core.Device;

namespace PrilaRo.Core.Config
{
    [TestFixture]
    public class TestDongleActivationModel
    {
        /// <summary>
        /// The device check of the activation, joined as the application's container joins it, over
        /// the simulated instrument (libAlraLioDevice.so): the instrument arrives and reports its
        /// updates while it calibrates, but it has neither the licensed product type nor a licence,
        /// and the dongles refuse, so the application stays not activated.
        /// </summary>
        [Test]
        public void SimulatedDeviceDoesNotActivateTheApplication()
        {
            InjectionContainer container = new InjectionContainer(new InjectionContainerImplementationUnity(new UnityContainer())) { UseTypeAutoInstantiation = false };
            container.RegisterContainingAssembly();
            container.RegisterAssembly(typeof(DongleActivationModel).Assembly);
            IDongleActivationModel dongleActivationModel = container.GetInstance<IDongleActivationModel>();
            int activations = 0;
            dongleActivationModel.Activated += () => activations++;

            IDeviceCenter deviceCenter = container.GetInstance<IDeviceCenter>();
            List<XRCalibrationStatus> statuses = new List<XRCalibrationStatus>();
            deviceCenter.DeviceUpdateReceived += (device, changeType) =>
            {
                lock (statuses)
                {
                    statuses.Add(device.CalibrationStatus);
                }
            };
            Assert.IsTrue(SpinWait.SpinUntil(() => deviceCenter.Devices.Count == 1, 10000), "arrival");
            deviceCenter.Devices[0].SendCalibrateCommand();
            Assert.IsTrue(SpinWait.SpinUntil(() => { lock (statuses) { return statuses.Contains(XRCalibrationStatus.Calibrated); } }, 10000), "calibrated");

            Assert.AreEqual(0, activations);
            Assert.IsFalse(dongleActivationModel.IsActivatedByHaspOrDevice);
        }
    }
}

using AlraLio.DeviceServices;
using WelroLio.Core.Config;

namespace WelroLio.Core.Device
{
    /// <summary>
    /// Builds the device services' commands (029) by command name, e.g. "Measure".
    /// </summary>
    [InjectedSingleton]
    public class DeviceFactory : IDeviceFactory
    {
        private readonly IDeviceServicesFactory _deviceServicesFactory = new DeviceServicesFactory();

        public IXRDeviceCommandWrapper CreateCommandWrapper(string commandName)
        {
            return _deviceServicesFactory.CreateCommandWrapper(commandName);
        }
    }
}

using AlraLio.DeviceServices;
using WelroLio.Core.Config;

namespace WelroLio.Core.Device
{
    /// <summary>
    /// A response reports success when there is one and its code is NoError.
    /// </summary>
    [InjectedSingleton]
    public class DeviceResponseChecker : IDeviceResponseChecker
    {
        public bool IsResponseSuccess(IXRDeviceCommandResponseWrapper response)
        {
            return response != null && response.IsSuccess;
        }
    }
}

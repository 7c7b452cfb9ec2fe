/*
 * Creates level models for a given device wrapper by resolving them from the injection container.
 */
using WelroLio.Core.Config;
using AlraLio.DeviceServices;

namespace WelroLio.ColorMunki.Core.Device
{
    [InjectedSingleton]
    public class ColorMunkiDeviceLevelModelFactory : IColorMunkiDeviceLevelModelFactory
    {
        private readonly IInjectionContainer _injectionContainer;

        public ColorMunkiDeviceLevelModelFactory(IInjectionContainer injectionContainer)
        {
            _injectionContainer = injectionContainer;
        }

        public IColorMunkiDeviceLevelModel Create(IXRDeviceWrapper deviceWrapper)
        {
            // This delegates entirely to the container, passing the caller's wrapper as the
            // argument for resolving the model.
            return _injectionContainer.GetInstance<IColorMunkiDeviceLevelModel, IXRDeviceWrapper>(deviceWrapper);
        }
    }
}

/*
 * Declares the level model, which exposes the photo flag, and the factory that builds one from a
 * device wrapper.
 */
using AlraLio.DeviceServices;

namespace WelroLio.ColorMunki.Core.Device
{
    public interface IColorMunkiDeviceLevelModel
    {
        bool IsPhoto { get; }
    }

    public interface IColorMunkiDeviceLevelModelFactory
    {
        IColorMunkiDeviceLevelModel Create(IXRDeviceWrapper deviceWrapper);
    }
}

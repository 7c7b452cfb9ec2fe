/*
 * Creates the wrappers around native device objects. The device-center wrapper is built on the
 * first request and kept in a field, so every later call returns that same instance; device,
 * response and command wrappers are built new on each call.
 */
using System;

namespace AlraLio.DeviceServices
{
    public class DeviceServicesFactory : IDeviceServicesFactory
    {
        IXRDeviceCenterWrapper? _deviceCenterWrapper;

        public IXRDeviceCenterWrapper CreateDeviceCenterWrapper()
        {
            return this._deviceCenterWrapper ?? (this._deviceCenterWrapper = new XRDeviceCenterWrapper());
        }

        public IXRDeviceWrapper CreateDeviceWrapper(IntPtr pointer, bool releasePointerOnDispose)
        {
            return new XRDeviceWrapper(pointer, releasePointerOnDispose);
        }

        public IXRDeviceCommandResponseWrapper CreateResponseWrapper(IntPtr pointer, bool releasePointerOnDispose)
        {
            return new XRDeviceCommandResponseWrapper(pointer, releasePointerOnDispose);
        }

        public IXRDeviceCommandWrapper CreateCommandWrapper(string commandName)
        {
            return new XRDeviceCommandWrapper(commandName);
        }
    }
}

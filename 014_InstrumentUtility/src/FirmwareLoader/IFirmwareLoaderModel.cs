/*
 * Model contract for loading firmware from a file path: connection state, percentage-and-status
 * progress, an error message and completion all arrive as events, and IsConnected can also be read
 * directly.
 */
using AlraLio.Utility;

namespace InstrumentUtility.FirmwareLoader
{
    public interface IFirmwareLoaderModel
    {
        event GenericEventWithBoolHandler ConnectionState;
        event FirmwareLoadStatus FirmwareLoadStatusUpdateEvent;
        event GenericEventWithStringHandler FirmwareLoadErrorEvent;
        event GenericEventHandler FirmwareLoadCompleteEvent;

        void LoadFirmware(string firmwareFilePath);

        bool IsConnected
        {
            get;
        }
    }
}

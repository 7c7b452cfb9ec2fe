/*
 * Device-specific instrument operations. Connection creates one lazily per device type, forwards
 * its InstrumentLog events to its log interface and checks connection status through it.
 */
using SpectroEyeFileHandler;

namespace CxFLoader
{
    public interface IInstrument
    {
        event InstrumentLogHandler InstrumentLog;

        string Name { get;}

        string SerialNumber { get;}

        string FirmwareVersion { get;}

        Language Language { get; }

        bool SupportsColorLibrarySlots { get; set; }

        XRGATransformer.CalibrationSpace DeviceCalibrationSpace { get; }

        bool IsConnected(ICommunicationChannel channel);
        void Stop();
    }
}

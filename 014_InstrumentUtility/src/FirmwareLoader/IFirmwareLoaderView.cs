/*
 * View contract for the firmware loader: browse and load requests arrive as events, the file path
 * can be read and written, and write-only flags enable the buttons and show a busy state.
 */
using AlraLio.Utility;

namespace InstrumentUtility.FirmwareLoader
{
    public interface IFirmwareLoaderView
    {
        event GenericEventHandler BrowseFirmwareFileEvent;
        event GenericEventHandler LoadFirmwareFileEvent;

        bool BrowseFileEnabled
        {
            set;
        }

        bool LoadFirmwareEnabled
        {
            set;
        }

        string FirmwareFilePath
        {
            get;
            set;
        }

        bool ShowBusyIndicator
        {
            set;
        }
    }
}

/*
 * A device session where Open must succeed before CalibrateDisplay or the uploads do anything.
 * Cookie and DeviceName from Open then go on later requests.
 */
using System;

namespace MobileCommunications
{
    public interface IMobileZenviraServiceSession : IDisposable
    {
        bool Open(string deviceName);
        void Close();

        string Cookie { get; }
        string DeviceName { get; }

        IMobileZenviraDisplayCalibrationSession CalibrateDisplay();
        bool UploadProfile(byte[] profileData);
        bool UploadBridgeColorData(string bridgeName, IMobileZenviraDisplayColorProvider provider, object userState = null);
    }
}

/*
 * Sends display patch colors to the device until closed or disposed.
 */
using System;

namespace MobileCommunications
{
    public interface IMobileZenviraDisplayCalibrationSession : IDisposable
    {
        bool SendColor(byte red, byte green, byte blue);
        void Close();
    }
}

/*
 * Runs one display calibration on an open service session: the constructor asks the device to
 * begin, SendColor requests one patch per call, and Close ends it and drops the parent. Every
 * request carries the parent's device name and cookie, and success means a non-null response with
 * status 200. Once closed, IsOpen is false, so SendColor returns false and further Close calls do
 * nothing.
 */
using System;

namespace MobileCommunications
{
    internal class MobileZenviraDisplayCalibrationSession : IMobileZenviraDisplayCalibrationSession
    {
        /// <summary>
        /// Parent session (ie Service)
        /// </summary>
        private MobileZenviraServiceSession _session;

        public MobileZenviraDisplayCalibrationSession(MobileZenviraServiceSession session)
        {
            _session = session;
            // IsOpen stays false unless Begin gets a 200, so CalibrateDisplay can check it and
            // discard a failed session.
            IsOpen = Begin();
        }

        public void Dispose()
        {
            Close();
        }

        public bool Begin()
        {
            using (var request = _session.Session.CreateRequest("/displaycalibration/begin", "GET"))
            {
                request.Headers.Add("x-myzenvira-src-device-name", _session.DeviceName);
                request.Headers.Add("Cookie", _session.Cookie);
                using (var response = request.GetResponse())
                {
                    if (response != null && response.Status == "200")
                    {
                        IsOpen = true;
                    }
                }
            }
            return IsOpen;
        }

        public bool SendColor(byte red, byte green, byte blue)
        {
            if (!IsOpen)
            {
                return false;
            }
            // Each channel is written in decimal, so red 255, green 128, blue 0 gives
            // /displaycalibration/displaypatch/255/128/0.
            var url = String.Format("/displaycalibration/displaypatch/{0}/{1}/{2}", red, green, blue);
            using (var request = _session.Session.CreateRequest(url, "GET"))
            {
                request.Headers.Add("x-myzenvira-src-device-name", _session.DeviceName);
                request.Headers.Add("Cookie", _session.Cookie);
                using (var response = request.GetResponse())
                {
                    return response != null && response.Status == "200";
                }
            }
        }

        public void Close()
        {
            if (!IsOpen)
            {
                return;
            }
            using (var request = _session.Session.CreateRequest("/displaycalibration/end", "GET"))
            {
                request.Headers.Add("x-myzenvira-src-device-name", _session.DeviceName);
                request.Headers.Add("Cookie", _session.Cookie);
                // The end response is disposed without checking its status, and the session counts
                // as closed either way.
                request.GetResponse()?.Dispose();
            }
            _session = null;
            IsOpen = false;
        }

        public bool IsOpen { get; private set; }
    }
}

using System.Collections.Generic;

namespace AlraLio.Utility.USB
{
    /// <summary>
    /// Uses the GUID from a Registry object (computed outside this method) to find all serial numbers associated with that GUID.  We
    /// use this method when an USB device is inserted or removed.
    /// </summary>
    public interface IXRUsbFinder
    {
        /// <summary>
        /// usbId selects the device type, and each connected match contributes its serial number.
        /// </summary>
        List<int> GetSerialNumberOfUsbInstrumentsConnected(int usbId);
    }
}

/*
 * Two events without data, raised on connection and on disconnection.
 */
using AlraLio.Utility;

namespace InstrumentUtility
{
    public interface IUserConnectionStatus
    {
        event GenericEventHandler Connected;
        event GenericEventHandler Disconnected;
    }
}

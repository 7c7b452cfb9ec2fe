/*
 * Extends IConnectionConfiguration with an event that carries the connection state as a bool.
 */
using AlraLio.Utility;

namespace InstrumentUtility
{
    public interface IUtilitiesModel : IConnectionConfiguration
    {
        event GenericEventWithBoolHandler ConnectionState;
    }
}

/*
 * Terminal model: it sends or saves strings, clears, and raises events for incoming messages and
 * connection state.
 */
using ATSIICore;
using AlraLio.XdsIII;
using AlraLio.Localization;
using AlraLio.Utility;

namespace InstrumentUtility
{
    public interface ITerminalModel
    {
        event TerminalMessageDelegate TerminalMessageListener;
        event GenericEventWithBoolHandler ConnectionState;
        void Save(string str);
        void SendMessage(string str);
        void Clear();
    }
}

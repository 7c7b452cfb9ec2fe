/*
 * Terminal view contract: clear, send-text and save requests arrive as events, while messages are
 * appended and the connection state is displayed.
 */
using AlraLio.Utility;

namespace InstrumentUtility
{
    public interface ITerminalView
    {
        void Clear();

        event GenericEventHandler ClearListener;

        event GenericEventWithStringHandler SendMessageListener;

        event GenericEventHandler SaveListener;

        void AppendTerminalMessage(ITerminalMessage tm);

        void SetConnectionState(bool connectionState);
    }
}

/*
 * Callback signature that delivers one ITerminalMessage to a listener.
 */
namespace InstrumentUtility
{
    public delegate void TerminalMessageDelegate(ITerminalMessage tm);
}

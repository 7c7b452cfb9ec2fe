/*
 * Terminal message contract: the text to display and the Color to display it in.
 */
using System.Drawing;

namespace InstrumentUtility
{
    public interface ITerminalMessage
    {
        string GetMessage();
        Color GetColor();
    }
}

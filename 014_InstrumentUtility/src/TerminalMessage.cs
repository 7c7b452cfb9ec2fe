using System.Drawing;
using System.Globalization;

namespace InstrumentUtility
{
    public class TerminalMessage : ITerminalMessage
    {
        private readonly IDateTimeGetter timeGetter;
        private readonly string message;
        private readonly Color color;

        public TerminalMessage(IDateTimeGetter timeGetter, string message, Color color)
        {
            this.timeGetter = timeGetter;
            this.message = message;
            this.color = color;
        }

        /// <summary>
        /// The time is read on every call, not at construction. "T" with the invariant culture
        /// gives HH:mm:ss, for example "14:05:09&gt;Done".
        /// </summary>
        public string GetMessage()
        {
            return string.Format("{0}>{1}", timeGetter.Now.ToString("T", CultureInfo.InvariantCulture), message);
        }

        public Color GetColor()
        {
            return color;
        }
    }
}

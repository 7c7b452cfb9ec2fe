using System;
using System.Text;

namespace CxFLoader
{
    /// <summary>
    /// Builds a command as hex text for the instrument, together with the header expected on the
    /// reply.
    /// </summary>
    class SpectroEyeCommand
    {
        private StringBuilder commandBuilder;
        private string expectedResponseHeader;
        private int timeout;
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="command">The command sent to the Device</param>
        /// <param name="expectedResponseHeader">The expected responce header</param>
        public SpectroEyeCommand(string command, string expectedResponseHeader)
        {
            this.commandBuilder = new StringBuilder();
            this.commandBuilder.Append(command);
            this.expectedResponseHeader = expectedResponseHeader;
            // Timeout is in milliseconds.
            this.timeout = 3000;    // Default 3 seconds
        }

        #endregion
        #region Append methods to build a command
        
        /// <summary>
        /// Add a byte value (8 bits) to the next free location in the command.
        /// </summary>
        /// <param name="value">Byte to add</param>
        public void AppendByte(int value)
        {
            // Only the low 8 bits are kept, for example 300 is sent as "2C".
            this.commandBuilder.Append(string.Format("{0:X2}", value % 256));
        }

        /// <summary>
        /// Add an integer value (16 bits) to the next free location in the command.
        /// </summary>
        /// <param name="value">Integer to add</param>
        public void AppendInt(int value)
        {
            // Low byte first: 4660 gives "3412". Values above 65535 or below zero do not fit in
            // the two bytes written.
            this.commandBuilder.Append(string.Format("{0:X2}", value % 256));
            this.commandBuilder.Append(string.Format("{0:X2}", value / 256));
        }

        /// <summary>
        /// Add a long value (32 bits) to the next free location in the command.
        /// </summary>
        /// <param name="value">Long value to add</param>
        public void AppendLong(int value)
        {
            // Low byte first, to match ParseLong. Negative input gives negative remainders, which
            // do not format as two hex digits.
            int[] temp = new int[4];
            temp[0] = value % 256;
            value /= 256;
            temp[1] = value % 256;
            value /= 256;
            temp[2] = value % 256;
            value /= 256;
            temp[3] = value % 256;

            for (int i = 0; i < 4; i++)
            {
                this.commandBuilder.Append(string.Format("{0:X2}", temp[i]));
            } 
        }

        /// <summary>
        /// Add the characters of a string to the next free location in the command.
        /// </summary>
        /// <param name="value">Character string to add.</param>
        public void AppendString(string value)
        {
            foreach (char c in value)
            {
                // One byte per char; a char above 0xFF writes more than two hex digits and moves
                // every field after it.
                this.commandBuilder.Append(string.Format("{0:X2}", (int) c));
            }
        }

        public void AppendStringWithLength(string value)
        {
            // The length byte counts the trailing zero, so "AB" becomes "03" "41" "42" "00".
            AppendByte(value.Length + 1);
            AppendString(value);
            AppendByte(0);
        }

        #endregion

        /// <summary>
        /// Returns a string form of command
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return commandBuilder.ToString();
        }

        public string ExpectedResponseHeader
        {
            get {return this.expectedResponseHeader;}
        }

        public int Timeout
        {
            set {timeout = value;}
            get {return timeout;}
        }
    }
}

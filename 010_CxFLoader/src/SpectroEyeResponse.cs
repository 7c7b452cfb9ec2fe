using System;
using System.Collections.Generic;
using System.Text;

namespace CxFLoader
{
    /// <summary>
    /// Reads an instrument reply held as hex text; every parse consumes characters from the front,
    /// so calls must follow the reply's field order.
    /// </summary>
    class SpectroEyeResponse
    {
        private StringBuilder response;

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="response">Hexadecimal strings without spaces</param>
        public SpectroEyeResponse(string response)
        {
            this.response = new StringBuilder(response);
        }

        #endregion

        #region Parsing methods

        /// <summary>
        /// ParseByte - Parses byte from hex string
        /// </summary>
        /// <returns>Integer returned from two characters</returns>
        public int ParseByte()
        {
            string input = Pop(2);
            return Convert.ToUInt16(input, 16);
        }

        /// <summary>
        /// ParseInt - Parses int from hex string
        /// </summary>
        /// <returns>Integer returned from four characters</returns>
        public int ParseInt()
        {
            // Little-endian: "3412" gives 0x1234, which is 4660.
            int value1 = ParseByte();
            int value2 = ParseByte();
            return 256 * value2 + value1;
        }

        /// <summary>
        /// ParseLong - Parses long from hex string
        /// </summary>
        /// <returns>Integer returned from eight characters</returns>
        public int ParseLong()
        {
            int value1 = ParseByte();
            int value2 = ParseByte();
            int value3 = ParseByte();
            int value4 = ParseByte();

            // Little-endian over four bytes: "78563412" gives 0x12345678. When the top byte is
            // 0x80 or more the result comes out negative.
            return (value4 << 24) + (value3 << 16) + (value2 << 8) + value1;
        }

        /// <summary>
        /// ParseString - Parses string from hex string with fixed length
        /// </summary>
        /// <param name="length">Length of string</param>
        /// <returns>String returned from 2*length characters</returns>
        public string ParseString(int length)
        {
            string input = Pop(2*length);
            return HexStringToString(input);
        }

        /// <summary>
        /// ParsesString - Parses string from hex string ending at 0
        /// </summary>
        /// <returns>String</returns>
        public string ParseString()
        {
            // Characters < 0x20 disappear
            StringBuilder stringBuilder = new StringBuilder();
            // Reads until a "00" byte. Control characters are dropped, and a missing terminator
            // ends in a CommunicationException once the text runs out.
            bool terminator = false;
            do
            {
                string input = Pop(2);
                terminator = input == "00";
                if (!terminator)
                {
                    string charString = HexStringToString(input);
                    if (charString[0] >= 0x20)
                    {
                        stringBuilder.Append(charString);
                    }
                }
            } while (!terminator);
            return stringBuilder.ToString();
        }

        /// <summary>
        /// ParseBytes - Parses a number of byte from hex string
        /// </summary>
        /// <param name="length">Number of bytes</param>
        /// <returns>Byte array with 'length' elements</returns>
        public byte[] ParseBytes(int length)
        {
            // Checked up front so a short reply throws before anything is consumed.
            if (response.Length < (2 * length))
            {
                throw new CommunicationException(CommunicationException.Code.eTooFewBytesReceived, "Not enough bytes");
            }

            string input = Pop(2 * length);
            byte[] bytes = new byte[length];
            for (int i = 0; i < length; i++)
            {
                string bString = input.Substring(2 * i, 2);
                bytes[i] = (byte)Convert.ToUInt16(bString, 16);
            }

            return bytes;
        }

        /// <summary>
        /// ParseDate - Parses date from hex string (day, month, two year bytes)
        /// </summary>
        /// <returns></returns>
        public string ParseDate()
        {
            int day = ParseByte();
            int month = ParseByte();
            int year1 = ParseByte();
            int year2 = ParseByte();

            StringBuilder builder = new StringBuilder();
            builder.Append(day);
            builder.Append('.');
            builder.Append(month);
            builder.Append('.');
            // The two year bytes are century and year, for example 20 and 5 give "2005";
            // day and month are not zero-padded.
            builder.Append(year1 * 100 + year2);
            return builder.ToString();
        }

        /// <summary>
        /// ParseTime - Parses time from hex string (hours, minutes, seconds)
        /// </summary>
        /// <returns></returns>
        public string ParseTime()
        {
            int hours = ParseByte();
            int minutes = ParseByte();
            int seconds = ParseByte();

            StringBuilder builder = new StringBuilder();
            builder.Append(hours);
            builder.Append(':');
            builder.Append(minutes);
            builder.Append(':');
            builder.Append(seconds);
            return builder.ToString();
        }
        #endregion

        #region Helper methods

        /// <summary>
        /// Removes and returns the first characters of the response
        /// </summary>
        /// <param name="length">Number of chars to take</param>
        /// <returns></returns>
        private string Pop(int length)
        {
            // Asking for more than is left throws and leaves the buffer as it was.
            if (response.Length < length)
            {
                throw new CommunicationException(CommunicationException.Code.eTooFewBytesReceived, "Too few bytes received");
            }

            string bytes = response.ToString(0, length);
            response.Remove(0, length);
            return bytes;
        }

        /// <summary>
        /// Converts hex string to literal string
        /// </summary>
        /// <param name="hexString">Pairs of chars</param>
        /// <returns></returns>
        public static string HexStringToString(String hexString)
        {
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i*2 < hexString.Length; i++)
            {
                char chr = (char)Convert.ToUInt16(hexString.Substring(2 * i, 2), 16);
                // NUL characters are dropped, so fixed-length strings lose their padding.
                if (chr != 0)
                {
                    stringBuilder.Append(chr);
                }
            }

            return stringBuilder.ToString();
        }

        #endregion

        public override string ToString()
        {
            return response.ToString();
        }

    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using WelroLio.Core.Utility;

namespace SpectroEyeLib
{
    /// <summary>
    /// Reads the device data block and parses it into DeviceInfo at fixed offsets.
    /// </summary>
    public class SpectroEyeDeviceReader : ISpectroEyeDeviceReader
    {
        #region Constants

        private static class HexCommands
        {
            public const string DeviceDataRequestCommand = "B5";
            public const string DeviceDataRequestResponse = "B6";
        }

        private const string BetaIndicator = "b";

        #endregion

        #region Private Fields

        protected readonly ISpectroEyeDriver _driver;
        protected readonly IStringUtility _stringUtility;
        protected readonly ILogger _logger;
        private SpectroEyeDeviceInfo _deviceInfo;
        private readonly ICultureConverter _cultureConverter;

        protected const Int32 MaxRetries = 3;

        #endregion

        #region Constructors

        public SpectroEyeDeviceReader(ISpectroEyeDriver driver, IStringUtility stringUtility, ILogger logger, ICultureConverter cultureConverter)
        {
            _driver = driver;
            _stringUtility = stringUtility;
            _logger = logger;
            _cultureConverter = cultureConverter;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// This reads the device.
        /// </summary>
        public virtual void ReadDevice()
        {
            GetDeviceInfo();
        }

        private void GetDeviceInfo()
        {
            // send the command and get the full device's info
            IList<byte> items = SendAndAssertHex(HexCommands.DeviceDataRequestCommand, HexCommands.DeviceDataRequestResponse);
            Int32 index = 0;

            //The device name is generally 18 chars
            byte[] deviceName = items.GetItemsFromIndex(index, 18).ToArray();
            DeviceInfo.Name = _stringUtility.ConvertAsciiBytes(deviceName);
            index += 18;

            //Device number is always 1 byte
            DeviceInfo.DeviceNumber = (SpectroEyeDeviceNumbers)items[index];
            index++;

            //the article number is always 8 chars
            byte[] articleNumber = items.GetItemsFromIndex(index, 8).ToArray();
            DeviceInfo.ArticleNumber = _stringUtility.ConvertAsciiBytes(articleNumber);
            index += 8;

            //The serial number is 4 Hex bytes (2 billion+) - parse it then convert to string
            byte[] hex1 = items.GetItemsFromIndex(index, 2).ToArray();
            index += 2;
            byte[] hex2 = items.GetItemsFromIndex(index, 2).ToArray();
            index += 2;
            Int32 hex1IntValue = _stringUtility.ParseHex(hex1, true);
            Int32 hex2IntValue = _stringUtility.ParseHex(hex2, true);
            // Example: a low word of 0x0001 and a high word of 0x0002 give 2*65536+1 = 131073. A
            // high word of 0x8000 or above overflows Int32.
            DeviceInfo.SerialNumber = ((hex2IntValue * 0x10000) + hex1IntValue).ToString();  //primitive way to do: hex1 + hex2 << 16. do not use bit shifting with Int32!!

            //The device version is generally made of 12 ascii chars
            var firmwareVersion = items.GetItemsFromIndex(index, 12).ToArray();
            DeviceInfo.FirmwareVersion = _stringUtility.ConvertAsciiBytes(firmwareVersion);
            // This depends on FirmwareVersion being set on the line above.
            DeviceInfo.FirmwareVersionNumeric = ParseFirmwareVersion();
            index += 12;

            //We want to be sure that we've read all of the items that are given back from the command
            //If we didn't read all the items then it means that the SpectroEye returned a command that
            //we didn't expect.  This might happen in the future when that product's firmware is updated.
            if ((index + 16) != items.Count)
            {
                _logger.Error("Did not find the expected 16 reserved bytes in the data request command response.");
                throw new ApplicationException(Properties.Resources.ErrorInvalidResponse);
            }
        }

        private double ParseFirmwareVersion()
        {
            var ver = DeviceInfo.FirmwareVersion;

            //ignore beta indicator
            var operand = ver.IndexOf(BetaIndicator);

            if (operand >= 0)
            {
                ver = ver.Substring(0, operand);
            }

            return _cultureConverter.ToDouble(ver);
        }

        #endregion

        #region Device Handler Properties

        public SpectroEyeDeviceInfo DeviceInfo
        {
            // Created on first access, so reading DeviceInfo makes HasDeviceInfo true even before
            // ReadDevice has run.
            get { return _deviceInfo ?? (_deviceInfo = new SpectroEyeDeviceInfo()); }
        }

        public Boolean HasDeviceInfo
        {
            get { return (_deviceInfo != null); }
        }

        #endregion
        
        public void ResetDeviceInfo()
        {
            _deviceInfo = null;
        }

        private IList<Byte> SendAndAssertHex(String hexCommand, String expectedHexResponseStart, params String[] commandArgs)
        {
            return SendAndAssertHex(hexCommand, expectedHexResponseStart, GetDetailBytesFromResponse, commandArgs);
        }

        protected IList<Byte> SendAndAssertHex(String hexCommand, String expectedHexResponseStart, Func<String, IList<Byte>, IList<Byte>> getDetailBytesBlock, params String[] commandArgs)
        {
            // Only a response with the wrong start is retried, up to MaxRetries times; a timeout
            // or a parse error from the driver is thrown straight away.
            for (int i = 0; i < MaxRetries; i++)
            {
                //build the command
                String commandSent = hexCommand.Replace(' '.ToString(), String.Empty) + String.Join(String.Empty, commandArgs);

                // getting response as a string which is how the serial connection is communicating with us through the drive
                String fullResponse = _driver.SendCommand(commandSent).TrimEnd();

                // Spaces are removed from the expected code and a colon is put in front, because
                // device replies begin with ':'.
                String responseStartInHex = ':' + expectedHexResponseStart.Replace(' '.ToString(), String.Empty);
                if (!fullResponse.StartsWith(responseStartInHex))
                {
                    _logger.ErrorFormat("Response to command [{0}] did not start with [{1}] as expected (was [{2}]) (try {3} of {4})", hexCommand, responseStartInHex, fullResponse, i + 1, MaxRetries);

                    // a response error will throw the application exception, but a first-time try error will loop and retry
                    if (i == MaxRetries - 1)
                    {
                        throw new ApplicationException(Properties.Resources.ErrorInvalidResponse);
                    }

                    continue;
                }

                IList<Byte> allResponseBytes = GetBytesFromHexResponse(fullResponse);

                return getDetailBytesBlock(hexCommand, allResponseBytes);
            }

            // Reached only when MaxRetries is zero, because the last failed try throws.
            return null;

        }

        private IList<Byte> GetDetailBytesFromResponse(String hexCommand, IList<Byte> responseBytes)
        {
            Int32 nonEmpty = responseBytes.Count;
            if (nonEmpty < 1)
            {
                _logger.ErrorFormat("Response to command [{0}] did not have at least 1 part (had [{1}])", hexCommand, nonEmpty);
                throw new ApplicationException(Properties.Resources.ErrorInvalidResponse);
            }

            // get the remainder of the actual response data with no meaning to the drivers
            return responseBytes.Skip(1).Take(nonEmpty - 1).ToArray();
        }

        protected IList<Byte> GetBytesFromHexResponse(String response)
        {
            // The string must hold an even number of hex digits; an odd count makes Substring run
            // past the end, and an empty string throws on the first read.
            response = response.Trim().Replace(":", String.Empty);

            // loop through each 2-character hex value and create a number, add it to the list
            List<Byte> hexBytes = new List<Byte>();
            Int32 i = 0, hex;
            do
            {
                // i++ and i = i + 1 together move on two characters, one hex pair at a time.
                hex = _stringUtility.ParseHex(response.Substring(i++, 2));
                hexBytes.Add((Byte)hex);
                i = i + 1;
            }
            while (i < response.Length);

            //if no response data returned, throw an Error
            if (hexBytes.Count < 2)
            {
                throw new ApplicationException(Properties.Resources.ErrorInvalidResponse);
            }

            return hexBytes;
        }
    }
}

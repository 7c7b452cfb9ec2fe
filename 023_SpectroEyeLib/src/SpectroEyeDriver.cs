using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;
using WelroLio.Core.Utility;
using System.Linq;

namespace SpectroEyeLib
{
    /// <summary>
    /// Sends text commands framed with ';' and collects replies that begin with ':' and end with
    /// CRLF, one command at a time.
    /// </summary>
    public class SpectroEyeDriver : ISpectroEyeDriver
    {
        #region Constants

        // Sending a ';' before a command lets the device know to start listening for a command
        public const Char DecimalCommandArgSeparator = ' ';
        public const String CommandStart = ";";
        public const String CommandResponseStart = ":";
        /// <summary>
        /// 20000 ms in normal use; the port and baud searches lower it to 500 ms while they probe.
        /// </summary>
        private const Int32 DefaultCommandTimeout = 20000;// units => ms
        private static class Commands
        {
            public const String CMD_PARAMETER_REQUEST = " 0";
            public const String CMD_TARGET_ID_REQUEST = " 43";
            public const String CMD_QUERY_MEASUREMENT_PERFORMED = " 7";
        }

        public static readonly String PARAMETER_RESPONSE_OK = "11";
        public static readonly String TARGET_ID_RESPONSE_OK = "49";
        public static readonly String TARGET_TECH_TYPE_SPECTROEYE = "6";
        public static readonly String QUERY_MEASUREMENT_PERFORMED_RESPONSE_OK = "18";
        public static readonly String HAS_MEASUREMENT = "1";
        #endregion

        #region Private Fields

        private readonly ISerialConnection _serialConnection;
        private readonly ILogger _logger;
        // synchronize all access to the messages from the serial connection - no race condition that screws up the data

        private readonly List<Byte> _currentMessage;// all messages are put onto this property asynchronously
        private Boolean _isDoneCollectingMessage;
        private readonly Object _messageCollectionLock = new Object();
        #endregion

        #region Constructors



        public SpectroEyeDriver(ISerialConnection serialConnection, ILogger logger)
        {
            _serialConnection = serialConnection;
            _logger = logger;

            // set defaults
            CommandTimeout = DefaultCommandTimeout;
            _currentMessage = new List<Byte>();

            RegisterListeners();
        }

        #endregion

        #region Port Testing

        public Boolean IsCommandLoggingEnabled { get; set; }

        public Boolean HasConnectionPortName
        {
            get
            {
                return (!String.IsNullOrEmpty(_serialConnection.PortName));
            }
        }

        public Boolean InitializeWithBestPortNumber()
        {
            // lazy loading of port names for lower overhead, do this before the Connect method
            String[] portNames = _serialConnection.AvailablePortNames;

            // Restored on every failed port, so a failed search leaves the earlier port name in
            // place.
            String originalPortName = _serialConnection.PortName;

            // Temporarily set the command timeout really low so that we can failfast if it does not return the right value this is the time window that works where a port is checked
            CommandTimeout = 500;

            try
            {
                // for each port
                foreach (String currPortName in portNames)
                {
                    _serialConnection.PortName = currPortName;
                    _logger.DebugFormat("Trying to make a serial connection on port {0}", currPortName);
                    try
                    {
                        // Any exception, including an invalid response or a non-SpectroEye reply,
                        // just moves on to the next port.
                        Initialize();
                        _logger.DebugFormat("Successfully made a serial connection on port {0}", currPortName);

                        return true;
                    }
                    catch
                    {
                        _serialConnection.Disconnect();
                        _serialConnection.PortName = originalPortName;
                    }
                }
            }
            finally
            {
                // be sure we restore the original command timeout, since this is a terrible way to test each port quickly
                CommandTimeout = DefaultCommandTimeout;
            }

            _logger.Error("Unable to find SpectroEye on any available port.");
            return false;
        }

        public Boolean InitializeWithBestBaudRate()
        {
            IList<BaudRates> baudRates = Enum<BaudRates>.GetValues();
            BaudRates originalBaudRate = _serialConnection.BaudRate;

            // Temporarily set the command timeout really low so that we can failfast if it does not return the right value this is the time window that works where a port is checked
            CommandTimeout = 500;

            // while not all baud rates have been tried
            String currPortName = _serialConnection.PortName;

            try
            {
                // Runs through the enum values from last to first, skipping NotSet.
                for (int i = baudRates.Count - 1; i >= 0; i--)
                {
                    BaudRates currBaudRate = baudRates[i];
                    if (currBaudRate == BaudRates.NotSet)
                    {
                        continue;
                    }

                    _serialConnection.BaudRate = currBaudRate;
                    _logger.DebugFormat("Trying to make a serial connection on port {0} with baud rate {1}", currPortName, (Int32)currBaudRate);
                    try
                    {
                        Initialize();
                        _logger.DebugFormat("Successfully made a serial connection on port {0} with baud rate {1}", currPortName, (Int32)currBaudRate);
                        return true;
                    }
                    catch
                    {
                        _serialConnection.Disconnect();
                        // A failed rate is rolled back, so after a full failure the original baud
                        // rate is back.
                        _serialConnection.BaudRate = originalBaudRate;
                    }
                }
            }
            finally
            {
                // be sure we restore the original command timeout, since this is a terrible way to test each port quickly
                CommandTimeout = DefaultCommandTimeout;
            }

            _logger.Error("Unable to connect to SpectroEye with any available baud rate.");
            return false;
        }

        #endregion

        #region SpectroEye Comm.

        public void Initialize()
        {
            // Peoperly ordered initialization calls (CheckBaudRate must come first), also will throw an Application exception if it cannot find a SpectroEye
            _serialConnection.Connect();
            CheckBaudRate();
            CheckDeviceIsSpectroEye();

            // This needs to be done in case the last exit left it incorrectly initialized
            ClearInstrumentMeasurements();
        }

        private void CheckBaudRate()
        {
            // Check the device parameters for errors, and ensure the baud rate is correct by sending the command again if it is not.
            for (Int32 i = 0; i < 2; i++)
            {
                if (CheckInstrumentParameters())
                {
                    return;
                }
            }
     
            // if not ok, throw error
            throw new ApplicationException(Properties.Resources.ErrorInvalidResponse);
        }

        private Boolean CheckInstrumentParameters()
        {
            // Return the parameters that the instrument is set to.
            String response = SendCommand(Commands.CMD_PARAMETER_REQUEST);
            String[] responseParts = GetResponseParts(response);

            // Reads part 1, the reply code; GetResponseParts makes sure at least two parts exist.
            return PARAMETER_RESPONSE_OK.Equals(responseParts[1]);
        }

        private void CheckDeviceIsSpectroEye()
        {
            String response = SendCommand(Commands.CMD_TARGET_ID_REQUEST);
            String[] responseParts = GetResponseParts(response);

            if (!TARGET_ID_RESPONSE_OK.Equals(responseParts[1]))
            {
                throw new ApplicationException(Properties.Resources.ErrorInvalidResponse);
            }

            // The technology type is read as the fourth part from the end, so this relies on the
            // length of the reply.
            if (!TARGET_TECH_TYPE_SPECTROEYE.Equals(responseParts[responseParts.Length - 4]))
            {
                throw new ApplicationException(Properties.Resources.ErrorNonSpectroEyeDevice);
            }
        }

        public string[] GetResponseParts(string response)
        {
            response = response.Trim();
            string[] responseParts = response.Split(' ');

            if (responseParts.Length < 2)
            {
                throw new ApplicationException(Properties.Resources.ErrorInvalidResponse);
            }

            return responseParts;
        }

        /// <summary>
        /// The amount of time in milliseconds to wait for a response/confirmation from the SpectroEye before throwing an exception
        /// </summary>
        private Int32 CommandTimeout { get; set; }

		/// <summary>
		/// Not reentrant: every call clears the one shared buffer. Throws if no full CRLF reply
		/// comes in within CommandTimeout.
		/// </summary>
		public String SendCommand(String command)
		{
			Int32 timeout = CommandTimeout;
			Int32 originalTimeout = CommandTimeout;

			// reset the message buffer
			ResetBuffer();

			// start listening for data
			_serialConnection.IsListeningForData = true;

			try
			{
			    // This dummy inital messages help hedge against the spectro eye being in bad communication state (such as restart), and when launching the ColorByNumbers app later. We loop waiting for the message buffer to start receiving chars.
			    // Only need to test this on RecieveMessageEmpty, the SpectroEye will only start responding after it has a real command.
			    Stopwatch sw = new Stopwatch();
			    sw.Start();
			    // Sends 0xFF bytes for up to 250 ms, stopping as soon as any byte is buffered.
			    while (sw.ElapsedMilliseconds < 250 && IsRecMessageEmpty())
			    {
			        _serialConnection.Send(new byte[] { 255 });
			    }
			    sw.Stop();

				Boolean isFirstTry = true;
			    Int32 iterationsOfWaitingPeriod = 0;

				// send the command
				_serialConnection.SendLine(string.Format("{0}{1}", CommandStart, command));
				if (IsCommandLoggingEnabled)
				{
					_logger.DebugFormat("Sent: {0}{1}", CommandStart, command);
				}

				// wait for the response to come in before proceeding
				while (_isDoneCollectingMessage == false && timeout > 0)
				{
					//this is the core watch for the recieved message from the SpectroEye to start
					if (!isFirstTry && IsRecMessageEmpty())
					{
						iterationsOfWaitingPeriod += 1;
					}
					isFirstTry = false;

					Thread.Sleep(200);
					timeout -= 200;

					// Resend Command 7 at 2000ms if for some reason we haven't heard a response after the current waiting period.  This might help when the command
					// is not successfully sent the first-time via SendLine()
					if (_isDoneCollectingMessage == false && iterationsOfWaitingPeriod > 0 && iterationsOfWaitingPeriod % 10 == 0 && command == Commands.CMD_QUERY_MEASUREMENT_PERFORMED && IsRecMessageEmpty())
					{
						_serialConnection.SendLine(string.Format("{0}{1}", CommandStart, command));
						if (IsCommandLoggingEnabled)
						{
							_logger.DebugFormat("Resent: {0}{1}", command, Environment.NewLine);
						}
					}

				}

			}
			finally
			{
				// stop listening for data
				_serialConnection.IsListeningForData = false;
			}

			// Read outside the lock; it is written only inside OnDataReceived's lock.
			if (_isDoneCollectingMessage == false)
			{
				throw new ApplicationException(String.Format(Properties.Resources.ErrorNoResponse, command, originalTimeout));
			}

			return GetLastMessageString();
		}

		/// <summary>
		/// When cancelling a scan operation, the device sometimes has a measurement still in memory, which will be used incorrectly when that device is used again.
		/// </summary>
		private void ClearInstrumentMeasurements()
		{
			// The reply is read but thrown away; only the query itself matters.
			InstrumentHasMeasurement();
		}

		/// <returns>
		/// Whether or not the SpectroEye has a measurement in memory.
		/// </returns>
		private Boolean InstrumentHasMeasurement()
		{
			String response = SendCommand(Commands.CMD_QUERY_MEASUREMENT_PERFORMED);
			String[] responseParts = GetResponseParts(response);

			// A wrong reply code gives false rather than throwing.
			if (!QUERY_MEASUREMENT_PERFORMED_RESPONSE_OK.Equals(responseParts[1]))
			{
				return false;
			}

			if (!HAS_MEASUREMENT.Equals(responseParts[2]))
			{
				return false;
			}

			return true;
		}
		#endregion

		#region Message Collection

		private Boolean IsRecMessageEmpty()
		{
			lock (_messageCollectionLock)
			{
				return (_currentMessage.Count == 0);
			}
		}

		private String GetLastMessageString()
		{
			lock (_messageCollectionLock)
			{
				return Encoding.ASCII.GetString(_currentMessage.ToArray());
			}
		}

		private void ResetBuffer()
		{
			lock (_messageCollectionLock)
			{
				_isDoneCollectingMessage = false;
				_currentMessage.Clear();
			}
		}

		private void OnDataReceived(Byte[] data)
		{
			lock (_messageCollectionLock)
			{
				// parse each byte
				for (Int32 i = 0; i < data.Length; i++)
				{
					// ignore control codes - shouldn't be seen in serial data unless there is a problem
					if (data[i] == (Byte)Control.DC1 || data[i] == (Byte)Control.DC3)
					{
						continue;
					}

					_currentMessage.Add(data[i]);
				}

				// get rid of extra stuff at the start (simple error handling,
				// and this should happen before every CR/LF stopping point anyway)
				while (_currentMessage.Count > 0 && _currentMessage[0] != (Byte)Control.Colon)
				{
					_currentMessage.RemoveAt(0);
				}

				// let's be extra careful that we don't process a blank message
				if (_currentMessage.Count > 1 && _currentMessage[_currentMessage.Count - 2] == (Byte)Control.CarriageReturn
					&& _currentMessage[_currentMessage.Count - 1] == (Byte)Control.LineFeed)
				{
					// indicate to the initiating command that we're done with this command 
					// (this has to be set from within a lock)
					_isDoneCollectingMessage = true;

					// We only want to write to the log if we're debugging a low-level issue, otherwise it clutters the log
					if (IsCommandLoggingEnabled)
					{
						_logger.DebugFormat("Received: {0}", Encoding.ASCII.GetString(_currentMessage.ToArray()));
					}
				}
			}
		}

		private void RegisterListeners()
		{
			_serialConnection.DataReceived += OnDataReceived;
		}

		public void Disconnect()
		{
			_serialConnection.Disconnect();
		}
		#endregion
	}
}

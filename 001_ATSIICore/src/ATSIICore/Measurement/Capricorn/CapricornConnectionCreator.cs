using System;
using System.Text;
using System.Globalization;
using ATSIICore.Exceptions;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Util;
using ATSIICore.Errors;
using Handheld;

namespace ATSIICore.Measurement.Capricorn
{
	/// <summary>
	/// Opens or reopens the connection to the Capricorn instrument.
	/// </summary>
	public class CapricornConnectionCreator : IConnectionCreator, IDisposable, IReconnectConnection, IIsConnected, IDisconnectConnection, IHandheldConnectionStatus, IInstrumentOpticsType
	{
	    private readonly ICapricornInstrumentConnectionWrapper _connection;
        private readonly IErrorBroadcaster _errorBroadcaster;
        private readonly ICapricornCommandFactory _commandFactory;
        private readonly IErrorChecker _errorChecker;
        private readonly InstrumentOptions _instrumentOptions;
        private readonly IConfigurationSettings _configSettings;
        private ECapricornInstrumentType _instrumentType;
        private EInstrumentOEMType _instrumentOemType;
        private EOpticsType _instrumentOpticsType;
        /// <summary>
        /// Fixed to en-US so the decimal separator in the instrument's reply parses the same under
        /// any system locale.
        /// </summary>
        private static readonly CultureInfo PARSE_CULTURE = new CultureInfo("en-US");   // for locale specific parsing of the trackLength.


		/// <summary>
		/// Default CapricornConnectionCreator contructor.
		/// </summary>
		protected CapricornConnectionCreator()
		{
		}

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="errorBroadcaster"></param>
        /// <param name="commandFactory"></param>
        /// <param name="errorChecker"></param>
        /// <param name="instrumentOptions"></param>
        /// <param name="configSettings"></param>
        public CapricornConnectionCreator(ICapricornInstrumentConnectionWrapper connection, IErrorBroadcaster errorBroadcaster,
            ICapricornCommandFactory commandFactory, IErrorChecker errorChecker, 
            InstrumentOptions instrumentOptions, IConfigurationSettings configSettings)
        {
            _connection = connection;
            _errorBroadcaster = errorBroadcaster;
            _commandFactory = commandFactory;
            _errorChecker = errorChecker;
            _instrumentOptions = instrumentOptions;
            _configSettings = configSettings;
            _instrumentType = ECapricornInstrumentType.UNDEFINED;
            _instrumentOpticsType = EOpticsType.NON_POLARIZED;
        }

        #region IHandheldConnectionStatus Members

        public bool IsDeviceConnected { get { return IsConnected(); } }

        public bool IsDensityOnlyDevice { get { return _instrumentType == ECapricornInstrumentType.DENSITOMETER; } }
        #endregion

        public EOpticsType InstrumentOpticsType { get { return _instrumentOpticsType; } }

		/// <summary>
		/// Create a connection to the instrument.
		/// </summary>
		/// <param name="name">instrument name</param>
		/// <param name="port">instrument port</param>
		/// <param name="statusCode">A status code associated with the creation of the new connection.</param>
		/// <returns>true if connection was made, false otherwise</returns>
		public bool CreateConnection(string name, uint port, ref int statusCode)
		{
		    var result = _connection.CreateConnection(name, port);
            statusCode = result.Code;
		    return result.Result;
		}

        /// <summary>
        /// After a connection has been created, check for errors.
        /// </summary>
        /// <param name="name"></param>
        /// <exception cref="ExceptionIntelliTraxConnection"></exception>
        public virtual void EstablishConnection(string name)
        {
            // Handle errors from attempt to create connection
            if (!_connection.Connect())
            {
                throw new ExceptionIntelliTraxConnection(ResourceBundleATSIICore.GetResourceBundle().GetString("Unable to connect to instrument."), string.Format(ResourceBundleATSIICore.GetResourceBundle().GetString("Invalid connection name: {0}"), name));
            }

            InitConnection();
        }

        /// <summary>
        /// Return the number of the ethernet port registered to this device.
        /// </summary>
        /// <returns></returns>
        public uint GetEthernetPort()
        {
            return _instrumentOptions.GetCapricornPort();
        }

        /// <summary>
        /// Get the current name of this device. This is an IP or computer name.
        /// </summary>
        /// <returns></returns>
        public string GetConnectionName()
        {
            return _instrumentOptions.GetCapricornName();
        }

        /// <summary>
        /// Store the name of the instrument connection in the instrument options.
        /// </summary>
        /// <param name="name"></param>
        public void SetInstrumentName(string name)
        {
            _instrumentOptions.SetCapricornInstrumentName(name);
        }

        /// <summary>
        /// Reconnects to a name/port that has been previously connected to.
        /// Cannot be used to connect to a new name/port as it does not clear out
        /// previous port connection information.
        /// </summary>
        public bool Reconnect(string connection, uint uiPort)
        {
            DisposeConnection();

            // The uiPort argument is not used. The port always comes from the instrument options.
            bool result = _connection.ReconnectConnection(connection, GetEthernetPort());

            if (result)
            {
                InitConnection();
            }

            return result;
        }

        public void Dispose()
        {
            DisposeConnection();
            _connection.Dispose();
        }

        private void DisposeConnection()
        {
            // Instrument events are disabled before the connection goes away. The error result is
            // fetched but nothing is done with it.
            if (IsConnected())
            {
                // Disables events to the client.
                SendResult result = _connection.SendAndReceive(_commandFactory.DisableInstrumentEvents);
                SimpleResultError simpleResultError = _errorChecker.GetError(result);
            }
        }

        private SendResult RunSimpleConnectionCommand(byte[] command)
        {
            return RunSimpleConnectionCommand(command, 2000U);
        }

        private void InitConnection()
        {
            // The order matters. Configure must be the first command sent, and every check that
            // fails disconnects and throws, so later queries run only on an accepted instrument.
            ClearPreviousErrors();
            ConfigureDevice();
            VerifyOEMVersion();
            QueryInstrumentOpticsType();
            QueryInstrumentType();
            QueryHeadAndLampStatus();
            QueryAndUpdateTrackLength();
        }
        
        /// <summary>
        /// clear out any current errors
        /// </summary>
        private void ClearPreviousErrors()
        {
            _errorBroadcaster.ClearErrors();
        }

        private void QueryAndUpdateTrackLength()
        {
            // query the track length
            SendResult instrumentResponse = RunSimpleConnectionCommand(_commandFactory.GetTrackLength);

            double trackLength;

            try
            {
                trackLength = double.Parse(instrumentResponse.ResponseString, PARSE_CULTURE);
            }
            catch (System.Exception)
            {
                // the instrument may not always respond with a valid trackLength so
                //  if the instrument responds with some garbage, let's just ignore that.
                trackLength = 0;
            }
            
            // A parsed value below 255, including 0 from an unreadable reply, makes the track
            // length get set, with a 60 second timeout.
            if (trackLength < 255) // we haven't set this yet...
            {
                // set it and wait up to 1 minute, which is a long time for setting the trackLength.
                RunSimpleConnectionCommand(_commandFactory.SetTrackLength, 60000U);
            }
        }
        /// <summary>
        /// Query the device for the OEM type being used to support customers.
        /// <remarks>Should not be called by API Users</remarks>
        /// </summary>
        private void VerifyOEMVersion()
        {
            // query oem type
            SendResult oemTypeResponse = RunSimpleConnectionCommand(_commandFactory.GetOEMTypeCommand);
            // int.Parse throws on a reply that is not numeric. That exception does not disconnect
            // first, unlike the checks here.
            _instrumentOemType = (EInstrumentOEMType)Int32.Parse(oemTypeResponse.ResponseString);
            if (_instrumentOemType == EInstrumentOEMType.ALRALIO)
            {
                if (_configSettings.IsBelreroApplication())
                {
                    _connection.Disconnect();
                    throw new ExceptionIntelliTraxConnection(ResourceBundleATSIICore.GetResourceBundle().GetString("The scanning instrument is not compatible with this version of the software."), ResourceBundleATSIICore.GetResourceBundle().GetString("Contact your closest office or reseller for assistance."));
                }
            }
        }
        private void QueryInstrumentOpticsType()
        {
			SendResult instrumentOpticsTypeResponse = RunSimpleConnectionCommand(_commandFactory.GetOpticsTypeCommand);
            _instrumentOpticsType = (EOpticsType)Int32.Parse(instrumentOpticsTypeResponse.ResponseString);
            // BOTH and LEGACY optics are rejected. Any other value is stored and reported through
            // InstrumentOpticsType.
            if (_instrumentOpticsType == EOpticsType.BOTH || 
				_instrumentOpticsType == EOpticsType.LEGACY)
            {
                _connection.Disconnect();
                throw new ExceptionIntelliTraxConnection(string.Format(ResourceBundleATSIICore.GetResourceBundle().GetString("The instrument optics type [{0}] is not compatible with this version of the software."), _instrumentOpticsType), ResourceBundleATSIICore.GetResourceBundle().GetString("Contact your closest office or reseller for assistance."));
            }
        }

        /// <summary>
        /// Query the device for the instrument type.
        /// <remarks>Should not be called by API Users</remarks>
        /// </summary>
        private void QueryInstrumentType()
        {
            // query instrument type
            SendResult instrumentTypeResponse = RunSimpleConnectionCommand(_commandFactory.GetInstrumentTypeCommand);
            _instrumentType = (ECapricornInstrumentType)Int32.Parse(instrumentTypeResponse.ResponseString);
            // A densitometer is accepted only when the settings are in density only mode.
            if (_instrumentType == ECapricornInstrumentType.DENSITOMETER)
            {
                if (!_configSettings.IsDensityOnly())
                {
                    _connection.Disconnect();
                    throw new ExceptionIntelliTraxConnection(string.Format(ResourceBundleATSIICore.GetResourceBundle().GetString("Instrument type [{0}] does not match software type."), _instrumentType),
                                    ResourceBundleATSIICore.GetResourceBundle().GetString("Software is in Spectral mode and instrument is not a spectrophotometer."));
                }
            }
        }

        private void QueryHeadAndLampStatus()
        {
            string headLampResponse = RunSimpleConnectionCommand(_commandFactory.CreateGenericCommandBytes("ST")).ResponseString;
            // Only an 8 character reply that is not all zeros is checked. Its first digit is read
            // as flags: 2 or 4 means a new read head, which takes precedence over 1, a new lamp.
            if (headLampResponse.Length == 8 && !headLampResponse.Equals("00000000"))
            {
                int lampHeadFlags = int.Parse(headLampResponse.Substring(0, 1));
                if ((lampHeadFlags & 2) > 0 || (lampHeadFlags & 4) > 0)
                {
                    _connection.Disconnect();
                    throw new ExceptionIntelliTraxConnection(string.Format(ResourceBundleATSIICore.GetResourceBundle().GetString("Instrument has a new read head."), _instrumentType),
                                                             ResourceBundleATSIICore.GetResourceBundle().GetString("Please connect to the instrument using the Instrument Utility application and navigate to the Utilities tab to run the Read Head Replacement procedure."));
                }
                else if ((lampHeadFlags & 1) > 0)
                {
                    _connection.Disconnect();
                    throw new ExceptionIntelliTraxConnection(string.Format(ResourceBundleATSIICore.GetResourceBundle().GetString("Instrument has a new lamp."), _instrumentType),
                                                             ResourceBundleATSIICore.GetResourceBundle().GetString("Please connect to the instrument using the Instrument Utility application and navigate to the Utilities tab to run the Lamp Replacement procedure."));
                }
            }
        }
        /// <summary>
        /// Setup command for the device.
        /// The device needs certain states to be set before it will respond correctly to commands. 
        /// For now this command needs to be sent before any other command.
        /// </summary>
        private void ConfigureDevice()
        {
            // CF Configure
            RunSimpleConnectionCommand(_commandFactory.Configure);
        }

        private SendResult RunSimpleConnectionCommand(byte[] command, uint timeout)
        {
            // Replies are read into a 1024 byte buffer. Any error result disconnects before
            // throwing, so a failed initialization never leaves the connection open.
            SendResult instrumentResponse = _connection.SendAndReceive(command, CapricornInstrumentConnectionWrapper.DEFAULT_RESPONSE_SIZE, timeout);
            if (_errorChecker.HasError(instrumentResponse))
            {
                _connection.Disconnect();
                throw new ExceptionIntelliTraxConnection(ResourceBundleATSIICore.GetResourceBundle().GetString("Instrument failed to respond during initialization.  Please retry instrument connection."), string.Format(ResourceBundleATSIICore.GetResourceBundle().GetString("Instrument failed to respond to [{0}] command."), Encoding.ASCII.GetString(command)));
            }
            return instrumentResponse;
        }

        #region IIsConnected Members

        public virtual bool IsConnected()
        {
            return _connection.IsConnected();
        }

        #endregion
        #region IDisconnectConnection Members

        public virtual void Disconnect()
        {
            if (IsConnected())
            {
                DisposeConnection();
                _connection.Disconnect();
            }
        }

        #endregion
	}
}

using System;

namespace CxFLoader
{
    /// <summary>
    /// Ties a device type to a channel and makes the matching instrument object on demand.
    /// </summary>
    public class Connection
    {
        public enum DeviceType
        {
            eUndefined,
            eSpectroEye           
        }

        private DeviceType deviceType;
        private ICommunicationChannel connection;
        private IInstrument instrument;
        private ILogInterface logInterface;

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="deviceType">Type of device</param>
        /// <param name="connection">Object of the connection type appropriate to the device type</param>
        public Connection(DeviceType deviceType, ICommunicationChannel connection)
        {
            this.deviceType = deviceType;
            this.connection = connection;
        }

        #endregion

        /// <summary>
        /// Information about the connection for use in user interface
        /// </summary>
        public string Info
        {
            get
            {
                string info;
                switch (deviceType)
                {
                    case DeviceType.eSpectroEye:
                        info = "SpectroEye " + connection.ChannelInfo;
                        break;
                    default:
                        info = "?";
                        break;
                }
                return info;
            }
        }

        /// <summary>
        /// Always returns false; the live state comes from Connected.
        /// </summary>
        public bool Connect()
        {
            return false;
        }

        /// <summary>
        /// Is the connection live?
        /// </summary>
        public bool Connected
        {
            // Reading this creates the instrument if it does not exist yet, and throws for an
            // undefined device type.
            get { return this.Instrument.IsConnected(connection); }
        }

        /// <summary>
        /// Send command
        /// </summary>
        /// <param name="command">Command to execute</param>
        /// <param name="progressListener">Callback function for reporting progress</param>
        public void SendCommand(ICommand command, IProgressListener progressListener)
        {
            switch (deviceType)
            {
                case DeviceType.eSpectroEye:
                    // A new visitor per command, so the guide list it collects does not carry over
                    // between commands.
                    SpectroEyeExecuteCommandVisitor visitor = new SpectroEyeExecuteCommandVisitor(this.Instrument as SpectroEye, connection, progressListener);
                    command.AcceptVisitor(visitor);
                    break;
                default:
                    throw new ArgumentException("Undefined instrument");
            }
        }

        /// <summary>
        /// The sub class of IInstrument which handles the instrument specific communications. Created when first called. 
        /// </summary>
        public IInstrument Instrument
        {
            get
            {
                if (instrument == null)
                {
                    switch (deviceType)
                    {
                        case DeviceType.eSpectroEye:
                            instrument = new SpectroEye();
                            // Instrument log lines go through Log, so a log interface set later
                            // still receives them.
                            instrument.InstrumentLog += new InstrumentLogHandler(Log);
                            break;
                        default:
                            throw new ArgumentException("Undefined instrument");
                    }
                }
                return instrument;
            }
        }

        /// <summary>
        /// Receives log information from the instrument and distributes it using the ILogInterface specified
        /// </summary>
        /// <param name="log">Log text</param>
        private void Log(string log)
        {
            // Log lines that arrive while no interface is set are dropped.
            if (logInterface != null)
            {
                logInterface.AddLog(log);
            }
        }

        /// <summary>
        /// Specifies a interface for displaying log information
        /// </summary>
        public ILogInterface LogInterface
        {
            set { this.logInterface = value; }
            get { return this.logInterface; }
        }

        public void Stop()
        {
            this.Instrument.Stop();
        }
    }
}

namespace ATSIICore.Driver.Commands
{
	/// <summary>
	/// Encodes the commands that should be sent to the driver related to
	/// Last Calibration Time Stamp Commands
	/// </summary>
	public class CommandTimeStamp : CommandEncoder
	{
        /// <summary>
        /// Fixed command text for the calibration time stamp request; the encoder sends it with no
        /// parameters.
        /// </summary>
        private const string LAST_TIME_CAL= "GetLastCalibrationTimeStamp"; 
        /// <summary>
		/// Constructor
		/// </summary>
		public CommandTimeStamp()
		{
		}

		protected override string GetCommand()
		{
            return LAST_TIME_CAL;
		}
	}
}

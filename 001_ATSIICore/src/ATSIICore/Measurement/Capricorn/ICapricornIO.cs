namespace ATSIICore.Measurement.Capricorn
{
    /// <summary>
	/// Provide the ability to read and send bytes.
	/// </summary>
    public interface ICapricornIO
    {
        /// <summary>
        /// SendAsync returns nothing; the SendAndReceive overloads return a SendResult.
        /// </summary>
        void SendAsync(byte[] buffer);
		SendResult SendAndReceive(byte[] buffer);
		/// <summary>
		/// This overload sets the expected response size and the timeout.
		/// </summary>
		SendResult SendAndReceive( byte[] buffer, int responseSize, uint timeout );
    };
} // namespace ATSIICore.Measurement.Capricorn

namespace ATSIICore.Measurement.Capricorn
{
	/// <summary>Provides the connection state of the instrument.</summary>
	public interface ICapricornConnectionState
	{
		/// <summary>
		/// Reports whether the instrument is connected.
		/// </summary>
		bool IsConnected();
	} // interface ICapricornConnectionState
} // namespace ATSIICore.Measurement.Capricorn

namespace ATSIICore.Measurement.Capricorn
{
	/// <summary>Instrument head capablities</summary>
	public enum EOpticsType
	{
		/// <summary>
		/// Values start at 1.
		/// </summary>
		LEGACY = 1,
		NON_POLARIZED,
		POLARIZED,
		BOTH
	};
} // namespace ATSIICore.Measurement.Capricorn

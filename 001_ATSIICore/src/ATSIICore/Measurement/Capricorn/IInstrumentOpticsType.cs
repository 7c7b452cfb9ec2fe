namespace ATSIICore.Measurement.Capricorn
{
	/// <summary>Implies that the object must have the ability to get the type of optics on the instrument.</summary>
	/// 
	public interface IInstrumentOpticsType
	{
		// ---------------------------------------------------

		#region Accessors

		EOpticsType InstrumentOpticsType
		{
			// Read-only optics type of the attached instrument head.
			get;
		}

		#endregion

		// ---------------------------------------------------
	} // interface IInstrumentOpticsType
} // namespace ATSIICore.Measurement.Capricorn

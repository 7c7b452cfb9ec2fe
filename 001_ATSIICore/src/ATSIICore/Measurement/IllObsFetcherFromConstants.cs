using AlraLio.ColorEnumerations;
using ATSIICore.SpotMeasurement;

namespace ATSIICore.Measurement
{
	/// <summary>
	/// Classes that will pull their illumination and observer path settings from ATSIIConstants
	/// All of this, of course, will go away once we break away from the legacy files, but this is how
	/// we will adapt them to the IIllumObsFetcher interface.
	/// </summary>
	public class IllObsFetcherFromConstants : IIllumObsFetcher
	{
		/// <summary>
		/// Adapts the fixed constants to IIllumObsFetcher, so every caller gets the same
		/// illuminant, observer and density status no matter what is measured.
		/// </summary>
		public EIllumObs GetIllumObs()
		{
			return ATSIIConstants.ILLUMOBS;
		}

		public EDensityStatus GetDensityStatus()
		{
			return ATSIIConstants.EDENSITYSTATUS;
		}
	}
}

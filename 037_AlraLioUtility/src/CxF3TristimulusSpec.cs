using AlraLio.ColorEnumerations;

namespace AlraLio.Utility
{
	/// <summary>
	/// Holds the illuminant/observer combination of a CxF3 tristimulus specification.
	/// </summary>
	internal class CxF3TristimulusSpec
	{
		private readonly EIllumObs _illumObs;

		/// <summary>
		/// The illuminant/observer value is fixed at construction and only exposed read-only
		/// afterwards.
		/// </summary>
		internal CxF3TristimulusSpec(EIllumObs illumObs)
		{
			_illumObs = illumObs;
		}

		internal EIllumObs IllumObs
		{
			get
			{
				return _illumObs;
			}
		}
	}
}

using System;
using AlraLio.ColorEnumerations;
using ATSIICore.Targets;

namespace ATSIICore
{
	/// <summary>
	/// Used to validate colorData with target color information.
	/// Validation means that the IlluminantObsevesr and DensityStatus are valid
	//  or reflectance data is available
	/// </summary>
	public class DensityStatusAndIllumObsValidator
	{
		/// <summary>
		/// sees if colorData has valid information
		/// </summary>
		public static void ValidateColorData(ColorData colorData, EIllumObs eIllumObs, EDensityStatus eDensityStatus)
		{
			// Throws ApplicationException instead of returning false, for callers that must stop
			// on mismatched data.
			if(!IsColorDataValid(colorData, eIllumObs, eDensityStatus))
			{
				throw new ApplicationException("Invalid Illuminant Observer or Density Status for Color Data.");
			}
		}

		/// <summary>
		/// Sees if Lab and density status and illuminant observer are valid
		/// or if reflectance data is available
		/// </summary>
		public static bool IsColorDataValid(ColorData colorData, EIllumObs eIllumObs, EDensityStatus eDensityStatus)
		{
			// When reflectance data is present, the data passes whatever the illuminant/observer
			// and density status are. Without it, Lab must exist and both settings must match
			// exactly.
			if(!colorData.IsReflsAvailable())
			{
				if(!colorData.IsLabAvailable() || colorData.GetIllumOBS() != eIllumObs || colorData.GetDensityStatus() != eDensityStatus)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// determines whether the targetColor colorData has valid information.  Validation means
		/// that the IlluminantObsevesr and DensityStatus are valid or reflectance data is 
		/// available
		/// </summary>
		public static bool IsTargetColorValid(TargetColor tc, EIllumObs eIllumObs, EDensityStatus eDensityStatus)
		{
			// Only paper and solid patches are accepted; any other patch type throws rather than
			// returning false.
			if(tc.ColorType != ColorBar.EPatchType.PAPER && tc.ColorType != ColorBar.EPatchType.SOLID)
			{
				throw new ArgumentException("Target Color must be a Paper or a Solid","tc");
			}
			return IsColorDataValid(tc.ColorData, eIllumObs, eDensityStatus);
		}		
	}
}

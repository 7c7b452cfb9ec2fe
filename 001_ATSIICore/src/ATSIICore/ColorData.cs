using System;
using ATSIICore;
using AlraLio.ColorLibIII;
using AlraLio.ColorEnumerations;
using AlraLio.ColorMath;
using AlraLio.Utility;

namespace ATSIICore
{
	/// <summary>
	/// Summary description for ColorData.
	/// A class to store  reflectance data and density (visual, CMYV, etc) and color data (CIE-L*a*b*).
	/// A full constructor is provided, but also other partial constructors.
	/// The GetLAB and GetDensity functions will calculate any color or density data that are missing.
	/// If there is not enough information to calculate the missing data the functions will return false.
	/// Functions are provided to indicate whether there is valid reflectance, color, or density data
	/// stored in the ColorData.
	/// </summary>
	[Serializable]
	public class ColorData : ICloneable
	{
		/// <summary>
		/// The -1 values set below are the markers for "not present"; the Is...Null checks compare
		/// against them.
		/// </summary>
		protected double[] m_darrRefls        = null;	// The optically scanned reflectance data (380-730nm at 10nm intervals)
		// The spectral reflectance values normalized for polarization
		protected double[] m_darrPolarizedRefls;
		// A cached copy of the spectral reflectance values normalized for D65
		protected double[] m_darrD65Refls;
		protected EIllumObs m_eIllObsUsed;	// The illuminant/observer for Lab, DE, and Density calculations
		protected EDensityStatus m_eDensityStatusUsed;	// The current desitometry response to use
		/// <summary>
		/// Non-serialized and readonly, so a deserialized instance always reads false here whatever
		/// the original held.
		/// </summary>
		[NonSerialized] private readonly bool m_bIsDensityPolarized;

		/// <summary>
		/// Records which calibration standard the reflectances are in; TransformToCalibrationSpace
		/// updates it after converting them.
		/// </summary>
		protected ECalSpaceType _calSpaceType;

		// Start with my null object defaults
		protected ColorStructs.CIELABCOORD m_labCoord   = new ColorStructs.CIELABCOORD(-1,-1,-1);	// The optically derived CIE_L*a*b*coordinates
		/// <summary>
		/// Density counts as missing only while all four values are -1; if any one is set, all four
		/// are treated as present.
		/// </summary>
		protected double m_densityV                      = -1;						// The calculated visual density
		protected double m_densityC                      = -1;						// The calculated cyan density
		protected double m_densityM                      = -1;						// The calculated magenta density
		protected double m_densityY                      = -1;						// The calculated yellow density

		/// <summary>
		/// A null ColorData instance
		/// </summary>
		private static readonly ColorDataNull TheNullObject = new ColorDataNull();

		/// <summary>
		/// Initializes a new instance of the <see cref="ColorData"/> class.
		/// </summary>
		protected ColorData()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ColorData"/> class.
		/// </summary>
		/// <param name="darrRefls">R343 data.</param>
		/// <param name="illumObs">The illum obs.</param>
		/// <param name="densityStatus">The density status.</param>
		/// <param name="calSpaceType">The calibration type.</param>
		public ColorData(double[] darrRefls, EIllumObs illumObs, EDensityStatus densityStatus, ECalSpaceType calSpaceType)
			: this(darrRefls, null, null, illumObs, densityStatus, calSpaceType)
		{
		}

		/// <summary>
		/// Reflectances measured under the system's illuminant/observer and density status, in the
		/// '08 calibration space.
		/// </summary>
		public ColorData(double[] darrRefls)
			: this(darrRefls, ATSIIConstants.ILLUMOBS, ATSIIConstants.EDENSITYSTATUS, ECalSpaceType.ALRALIO08)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ColorData"/> class.
		/// </summary>
		/// <param name="darrRefls">R343 data.</param>
		/// <param name="darrPolarizedRefls">R343-Polarized data.</param>
		/// <param name="darrD65Refls">D65 weighted data.</param>
		/// <param name="illumObs">The illum obs.</param>
		/// <param name="densityStatus">The density status.</param>
		/// <param name="calSpaceType">The calibration type.</param>
		public ColorData(double[] darrRefls, 
			double[] darrPolarizedRefls, double[] darrD65Refls, 
			EIllumObs illumObs, EDensityStatus densityStatus, ECalSpaceType calSpaceType)
		{
			m_darrRefls = darrRefls;
			m_darrPolarizedRefls = darrPolarizedRefls;
			m_darrD65Refls = darrD65Refls;
			m_eIllObsUsed = illumObs;
			m_eDensityStatusUsed = densityStatus;
			_calSpaceType = calSpaceType;
			// Lab and density are derived only when darrRefls has 31 elements; otherwise they stay
			// at their -1 markers.
			SetLabandDensityFromRefls(m_darrRefls, darrPolarizedRefls, m_eIllObsUsed, m_eDensityStatusUsed);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ColorData"/> class.
		/// </summary>
		/// <param name="labCoord">The lab coord.</param>
		/// <param name="dDensityVisual">The d density visual.</param>
		/// <param name="dDensityCyan">The d density cyan.</param>
		/// <param name="dDensityMagenta">The d density magenta.</param>
		/// <param name="dDensityYellow">The d density yellow.</param>
		/// <param name="illumObs">The illum obs.</param>
		/// <param name="densityStatus">The density status.</param>
		/// <param name="calSpaceType">The calibration type.</param>
		public ColorData(ColorStructs.CIELABCOORD labCoord, double dDensityVisual, double dDensityCyan, double dDensityMagenta, double dDensityYellow, EIllumObs illumObs, EDensityStatus densityStatus, ECalSpaceType calSpaceType)
		{
			// Lab and density are stored as given and nothing is derived, so a -1 input stays
			// marked as missing.
			FillLabValues(labCoord, illumObs);
			FillDensityValues( dDensityVisual, dDensityCyan, dDensityMagenta, dDensityYellow, densityStatus, calSpaceType);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ColorData"/> class.
		/// </summary>
		/// <param name="darrRefls">The d refls.</param>
		/// <param name="dDensityVisual">The d density visual.</param>
		/// <param name="dDensityCyan">The d density cyan.</param>
		/// <param name="dDensityMagenta">The d density magenta.</param>
		/// <param name="dDensityYellow">The d density yellow.</param>
		/// <param name="illumObs">The illum obs.</param>
		/// <param name="densityStatus">The density status.</param>
		/// <param name="calSpaceType">The calibration type.</param>
		public ColorData(double[] darrRefls, double dDensityVisual, double dDensityCyan, double dDensityMagenta, double dDensityYellow, EIllumObs illumObs, EDensityStatus densityStatus, ECalSpaceType calSpaceType)
		{
			m_darrRefls = darrRefls;
			m_eIllObsUsed = illumObs;
			m_eDensityStatusUsed = densityStatus;
			_calSpaceType = calSpaceType;
			// The flag is readonly, so it can only be set in a constructor like this one.
			m_bIsDensityPolarized = false;

			// Density is stored before Lab is derived, so the supplied densities are kept and are
			// never recalculated from the reflectances.
			FillDensityValues(dDensityVisual, dDensityCyan, dDensityMagenta, dDensityYellow, densityStatus, calSpaceType);

			// Invalid reflectances are dropped so that IsReflsAvailable stays false and
			// GetColorDataType does not report reflectance data that is unusable.
			if (global::Util.ColorUtility.HasValidReflectanceData(darrRefls))
			{
				SetLabFromRefls(m_darrRefls, m_eIllObsUsed);
			}
			else
			{
				m_darrRefls                 = null;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ColorData"/> class.
		/// </summary>
		/// <param name="darrRefls">The d refls.</param>
		/// <param name="dDensityVisual">The d density visual.</param>
		/// <param name="dDensityCyan">The d density cyan.</param>
		/// <param name="dDensityMagenta">The d density magenta.</param>
		/// <param name="dDensityYellow">The d density yellow.</param>
		/// <param name="illumObs">The illum obs.</param>
		/// <param name="densityStatus">The density status.</param>
		/// <param name="isDensityPolarized">if set to <c>true</c> [is density polarized].</param>
		/// <param name="calSpaceType">The calibration type.</param>
		public ColorData(double[] darrRefls, double dDensityVisual, double dDensityCyan, double dDensityMagenta, double dDensityYellow, EIllumObs illumObs, EDensityStatus densityStatus, bool isDensityPolarized, ECalSpaceType calSpaceType)
		{
			m_darrRefls = darrRefls;
			m_eIllObsUsed = illumObs;
			m_eDensityStatusUsed = densityStatus;
			_calSpaceType = calSpaceType;
			m_bIsDensityPolarized = isDensityPolarized;

			FillDensityValues(dDensityVisual, dDensityCyan, dDensityMagenta, dDensityYellow, densityStatus, calSpaceType);
			
			if (global::Util.ColorUtility.HasValidReflectanceData(darrRefls))
			{
				SetLabFromRefls(m_darrRefls, m_eIllObsUsed);
			}
			else
			{
				m_darrRefls = null;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ColorData"/> class.
		/// </summary>
		/// <param name="labCoord">The lab coord.</param>
		/// <param name="illumObs">The illum obs.</param>
		/// <param name="densityStatus">The density status.</param>
		/// <param name="calSpaceType">The calibration type.</param>
		public ColorData(ColorStructs.CIELABCOORD labCoord, EIllumObs illumObs, EDensityStatus densityStatus, ECalSpaceType calSpaceType)
		{
			FillLabValues(labCoord, illumObs);
			m_eDensityStatusUsed = densityStatus;
			_calSpaceType = calSpaceType;
			// Density is derived from Lab by first rebuilding a reflectance spectrum with
			// LabToRefl; the reflectance field itself stays null.
			SetDensityFromLab(m_labCoord, m_eIllObsUsed, m_eDensityStatusUsed);
		}

		private void FillLabValues(ColorStructs.CIELABCOORD labCoord, EIllumObs illumObs)
		{
			m_labCoord = labCoord;
			m_eIllObsUsed = illumObs;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ColorData"/> class.
		/// </summary>
		/// <param name="dDensityVisual">The d density visual.</param>
		/// <param name="dDensityCyan">The d density cyan.</param>
		/// <param name="dDensityMagenta">The d density magenta.</param>
		/// <param name="dDensityYellow">The d density yellow.</param>
		/// <param name="densityStatus">The density status.</param>
		/// <param name="calSpaceType">The calibration type.</param>
		public ColorData( double dDensityVisual, double dDensityCyan, double dDensityMagenta, double dDensityYellow, EDensityStatus densityStatus, ECalSpaceType calSpaceType)
		{
			FillDensityValues(dDensityVisual, dDensityCyan, dDensityMagenta, dDensityYellow, densityStatus, calSpaceType);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ColorData"/> class.
		/// </summary>
		/// <param name="dDensityVisual">The d density visual.</param>
		/// <param name="dDensityCyan">The d density cyan.</param>
		/// <param name="dDensityMagenta">The d density magenta.</param>
		/// <param name="dDensityYellow">The d density yellow.</param>
		/// <param name="densityStatus">The density status.</param>
		/// <param name="isDensityPolarized">if set to <c>true</c> [is density polarized].</param>
		/// <param name="calSpaceType">The calibration type.</param>
		public ColorData( double dDensityVisual, double dDensityCyan, double dDensityMagenta, double dDensityYellow, EDensityStatus densityStatus, bool isDensityPolarized, ECalSpaceType calSpaceType)
		{
			m_bIsDensityPolarized = isDensityPolarized;
			FillDensityValues(dDensityVisual, dDensityCyan, dDensityMagenta, dDensityYellow, densityStatus, calSpaceType);
		}

		/// <summary>
		/// Fills the density values.
		/// </summary>
		/// <param name="dDensityVisual">The d density visual.</param>
		/// <param name="dDensityCyan">The d density cyan.</param>
		/// <param name="dDensityMagenta">The d density magenta.</param>
		/// <param name="dDensityYellow">The d density yellow.</param>
		/// <param name="densityStatus">The density status.</param>
		/// <param name="calSpaceType">The calibration type.</param>
		private void FillDensityValues(double dDensityVisual, double dDensityCyan, double dDensityMagenta, double dDensityYellow, EDensityStatus densityStatus, ECalSpaceType calSpaceType)
		{
			FillDensityVCMYValues(dDensityVisual, dDensityCyan, dDensityMagenta, dDensityYellow);
			m_eDensityStatusUsed = densityStatus;
			_calSpaceType = calSpaceType;
		}

		private void FillDensityVCMYValues(double dDensityVisual, double dDensityCyan, double dDensityMagenta, double dDensityYellow)
		{
			m_densityV = dDensityVisual;
			m_densityC = dDensityCyan;
			m_densityM = dDensityMagenta;
			m_densityY = dDensityYellow;
		}

		/// <summary>
		/// Gets the null.
		/// </summary>
		/// <returns></returns>
		public static ColorDataNull GetNull()
		{
			return TheNullObject;
		}

		/// <summary>
		/// Determines whether this instance is null.
		/// </summary>
		/// <returns>
		///     <c>true</c> if this instance is null; otherwise, <c>false</c>.
		/// </returns>
		public bool IsNull()
		{
			// This is a reference comparison against the shared singleton, so a separate
			// ColorDataNull instance or a deserialized copy is not reported as null.
			if (this == TheNullObject)
			{ 
				return true; 
			}

			return false;
		}

		/// <summary>
		/// Gets the IllumOBS.
		/// </summary>
		/// <returns></returns>
		public virtual EIllumObs GetIllumOBS()
		{
			return m_eIllObsUsed;
		}

		/// <summary>
		/// Sets the IllumOBS.
		/// </summary>
		/// <param name="illumObs">The illum obs.</param>
		public void SetIllumOBS(EIllumObs illumObs)
		{
			m_eIllObsUsed = illumObs;
		}

		/// <summary>
		/// Determines whether density is polarized.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if [is density polarized]; otherwise, <c>false</c>.
		/// </returns>
		public bool IsDensityPolarized()
		{
			return m_bIsDensityPolarized;
		}

		/// <summary>
		/// Determines whether [is refls available].
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if [is refls available]; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool IsReflsAvailable()
		{
			return !IsReflsNull();
		}

		/// <summary>
		/// Determines whether [is polarized refls available].
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if [is polarized refls available]; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool IsPolarizedReflsAvailable()
		{
			return !IsPolarizedReflsNull();
		}
		/// <summary>
		/// Determines whether [is D65 refls available].
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if [is D65 refls available]; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool IsD65ReflsAvailable()
		{
			return !IsD65ReflsNull();
		}
		
		/// <summary>
		/// Determines whether [is lab available].
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if [is lab available]; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool IsLabAvailable()
		{
			return !IsLABCoordNull();
		}

		/// <summary>
		/// Determines whether [is density available].
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if [is density available]; otherwise, <c>false</c>.
		/// </returns>
		public bool IsDensityAvailable()
		{
            return !IsDensityNull();
		}

		/// <summary>
		/// Gets the refls.
		/// </summary>
		/// <returns></returns>
		/// <exception cref="ExceptionColorDataNotFound">ColorData does not contain reflectances for this ColorData instance</exception>
        public virtual double[] GetRefls()
        {
        	if (IsReflsNull())
        	{
                throw new ExceptionColorDataNotFound(ResourceBundleColorLibIIIEx.GetResourceBundleColorLibIIIEx().GetString("ColorData does not contain reflectances for this ColorData instance"));
            }
                
            return m_darrRefls;
        }

		/// <summary>
		/// Gets the refls.
		/// </summary>
		/// <param name="iWavelengthIndex">Index of the wavelength.</param>
		/// <returns></returns>
		/// <exception cref="ExceptionColorDataNotFound">ColorData does not contain reflectances for this ColorData instance</exception>
		public double GetRefls(int iWavelengthIndex)
        {
			if (IsReflsNull())
			{
				throw new ExceptionColorDataNotFound(ResourceBundleColorLibIIIEx.GetResourceBundleColorLibIIIEx().GetString("ColorData does not contain reflectances for this ColorData instance"));
			}

			// The index is not checked here, so an out-of-range index throws from the array
			// access.
			return m_darrRefls[iWavelengthIndex];
        }

		/// <summary>
		/// Gets the polarized reflectance spectrum
		/// </summary>
		/// <returns></returns>
		/// <exception cref="T:ATSIICore.ExceptionColorDataNotFound">if no spectrum is available</exception>
		public double[] GetPolarizedRefls()
		{
			if (IsPolarizedReflsNull())
			{
				throw new ExceptionColorDataNotFound(ResourceBundleColorLibIIIEx.GetResourceBundleColorLibIIIEx().GetString("ColorData does not contain reflectances for this ColorData instance"));
			}
			
			return m_darrPolarizedRefls;
		}
		/// <summary>
		/// Gets the D65 spectrum
		/// </summary>
		/// <returns></returns>
		/// <exception cref="T:ATSIICore.ExceptionColorDataNotFound">if no spectrum is available</exception>
		public double[] GetD65Refls()
		{
			if (IsD65ReflsNull())
			{
				throw new ExceptionColorDataNotFound(ResourceBundleColorLibIIIEx.GetResourceBundleColorLibIIIEx().GetString("ColorData does not contain reflectances for this ColorData instance"));
			}
			
			return m_darrD65Refls;
		}

		/// <summary>
		/// Gets the lab.
		/// </summary>
		/// <returns></returns>
		/// <exception cref="ExceptionColorDataNotFound">ColorData does not contain LAB data for this ColorData instance</exception>
        public virtual ColorStructs.CIELABCOORD GetLab()
        {
        	if (!IsLABCoordNull())
        	{
                return m_labCoord;
            }
                
            throw new ExceptionColorDataNotFound(ResourceBundleColorLibIIIEx.GetResourceBundleColorLibIIIEx().GetString("ColorData does not contain LAB data for this ColorData instance"));
        }

		/// <summary>
		/// Gets the density.
		/// </summary>
		/// <returns></returns>
		/// <exception cref="ExceptionColorDataNotFound">ColorData does not contain density data for this ColorData instance</exception>
        public ColorStructs.DENSITYSTRUCT GetDensity()
        {
            if (IsDensityNull())
			{
				throw new ExceptionColorDataNotFound(ResourceBundleColorLibIIIEx.GetResourceBundleColorLibIIIEx().GetString("ColorData does not contain density data for this ColorData instance"));
			}
			// The last five fields are -1, meaning "not present"; only V, C, M and Y are stored.
			return new ColorStructs.DENSITYSTRUCT(m_densityV, m_densityC, m_densityM, m_densityY, -1, -1, -1, -1, -1);
        }

		/// <summary>
		/// Density, various representations
		/// </summary>
		/// <param name="densityResponse">The dens response.</param>
		/// <returns></returns>
		public double GetDensity(EDensityResponse densityResponse)
		{
			switch(densityResponse)
			{
				case EDensityResponse.VISUAL_RESPONSE:
					// Every channel uses the same all-four-missing check, so one channel can
					// return -1 while another holds a value.
					if (IsDensityNull())
					{
						throw new ExceptionColorDataNotFound(ResourceBundleColorLibIIIEx.GetResourceBundleColorLibIIIEx().GetString("ColorData does not contain Visual Density data for this ColorData instance"));
					}
					return m_densityV;
				case EDensityResponse.CYAN_RESPONSE:
					if (IsDensityNull())
					{
						throw new ExceptionColorDataNotFound(ResourceBundleColorLibIIIEx.GetResourceBundleColorLibIIIEx().GetString("ColorData does not contain Visual Density data for this ColorData instance"));
					}
					return m_densityC;
				case EDensityResponse.MAGENTA_RESPONSE:
					if (IsDensityNull())
					{
						throw new ExceptionColorDataNotFound(ResourceBundleColorLibIIIEx.GetResourceBundleColorLibIIIEx().GetString("ColorData does not contain Visual Density data for this ColorData instance"));
					}
					return m_densityM;
				case EDensityResponse.YELLOW_RESPONSE:
					if (IsDensityNull())
					{
						throw new ExceptionColorDataNotFound(ResourceBundleColorLibIIIEx.GetResourceBundleColorLibIIIEx().GetString("ColorData does not contain Visual Density data for this ColorData instance"));
					}
					return m_densityY;
				default:
					throw new ExceptionColorDataNotFound(ResourceBundleColorLibIIIEx.GetResourceBundleColorLibIIIEx().GetString("ColorData does not contain density data for this ColorData instance"));
			}
		}

		/// <summary>
		/// Gets the densitometry status.
		/// </summary>
		/// <returns></returns>
		public EDensityStatus GetDensityStatus()
		{
			return m_eDensityStatusUsed;
		}
		
		/// <summary>
		/// Sets the densitometry status.
		/// </summary>
		/// <param name="densityStatus">The density status.</param>
		public void SetDensityStatus(EDensityStatus densityStatus)
		{
			m_eDensityStatusUsed = densityStatus;
		}
		
		/// <summary>
		/// Gets the cal information used when this ColorData was created.
		/// </summary>
		/// <value>The cal info used.</value>
		public ECalSpaceType GetCalibrationSpaceType()
		{
			return _calSpaceType;
		}
		
		/// <summary>
		/// Set the CalibrationSpaceType
		/// </summary>
		public void SetCalibrationSpaceType(ECalSpaceType newCalSpaceType)
		{
			_calSpaceType = newCalSpaceType;
		}
		
		/// <summary>
		/// Makes a deep copy of this ColorData object
		/// </summary>
		public object Clone()
		{
			// MemberwiseClone shares the arrays, so each one is cloned below to keep the copy
			// independent of the source.
			ColorData colorData = (ColorData) MemberwiseClone();
			
			if (m_darrRefls != null)
			{
				colorData.m_darrRefls = (double [])m_darrRefls.Clone();
			}
			
			if (m_darrD65Refls != null)
			{
				colorData.m_darrD65Refls = (double [])m_darrD65Refls.Clone();
			}
			
			if (m_darrPolarizedRefls != null)
			{
				colorData.m_darrPolarizedRefls = (double [])m_darrPolarizedRefls.Clone();
			}
			
			if (!IsLABCoordNull())
			{
				colorData.m_labCoord = new ColorStructs.CIELABCOORD(m_labCoord.L, m_labCoord.a, m_labCoord.b);
			}
			
			return colorData;
		}

		/// <summary>
		/// Equalses the specified obj.
		/// </summary>
		/// <param name="obj">The obj.</param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			ColorData colorData = obj as ColorData;
			if (colorData == null)
			{
				return false;
			}

			// Reflectance arrays are compared element by element, while Lab and density use a
			// 0.0001 tolerance. GetHashCode therefore hashes only the exactly compared enum and
			// flag fields, so equal objects return equal hash codes.
			return (Compare.ArrayOneDimension(m_darrRefls, colorData.m_darrRefls) &&
					Compare.ArrayOneDimension(m_darrPolarizedRefls, colorData.m_darrPolarizedRefls) &&
					Compare.ArrayOneDimension(m_darrD65Refls, colorData.m_darrD65Refls) &&
					Compare.IsEqual(m_labCoord.L, colorData.m_labCoord.L, 0.0001) && 
					Compare.IsEqual(m_labCoord.a, colorData.m_labCoord.a, 0.0001) &&
					Compare.IsEqual(m_labCoord.b, colorData.m_labCoord.b, 0.0001) &&
					Compare.IsEqual(m_densityV, colorData.m_densityV, 0.0001) &&
					Compare.IsEqual(m_densityC, colorData.m_densityC, 0.0001) &&
					Compare.IsEqual(m_densityM, colorData.m_densityM, 0.0001) &&
					Compare.IsEqual(m_densityY, colorData.m_densityY, 0.0001) &&
					m_eIllObsUsed == colorData.m_eIllObsUsed &&
					m_eDensityStatusUsed == colorData.m_eDensityStatusUsed &&
					_calSpaceType == colorData.GetCalibrationSpaceType() &&
					m_bIsDensityPolarized == colorData.m_bIsDensityPolarized
					)?true:false;
		}

		/// <summary>
		/// Gets the hash code.
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// Arrays and tolerance-compared doubles are left out so that equal objects hash alike.
			int result = m_eIllObsUsed.GetHashCode();
			result = (result*397) ^ m_eDensityStatusUsed.GetHashCode();
			result = (result*397) ^ _calSpaceType.GetHashCode();
			result = (result*397) ^ m_bIsDensityPolarized.GetHashCode();
			return result;
		}
		
		/// <summary>
		/// Real method which check whether the refls are null.
		/// Exist only for Mock creation
		/// </summary>
		/// <returns></returns>
		protected bool IsReflsNull()
		{
			return (m_darrRefls == null);
		}

		/// <summary>
		/// Real method which check whether the polarized refls are null.
		/// Exist only for Mock creation
		/// </summary>
		/// <returns></returns>
		protected bool IsPolarizedReflsNull()
		{
			return (m_darrPolarizedRefls == null);
		}
		/// <summary>
		/// Real method which check whether the D65 refls are null.
		/// Exist only for Mock creation
		/// </summary>
		/// <returns></returns>
		protected bool IsD65ReflsNull()
		{
			return (m_darrD65Refls == null);
		}
		
		/// <summary>
		/// Real method which check whether the lab values are null.
		/// Exist only for Mock creation
		/// </summary>
		/// <returns></returns>
		protected bool IsLABCoordNull()
		{
			// The Lab value counts as missing only when L, a and b are all -1; if any one of them
			// differs, all three are treated as present.
			return  ((            Compare.IsEqual(-1, m_labCoord.L)) && 
					(            Compare.IsEqual(-1, m_labCoord.a)) && 
					(            Compare.IsEqual(-1, m_labCoord.b)));
		}

		/// <summary>
		/// Real method which check whether the density values are null.
		/// Exist only for Mock creation
		/// </summary>
		/// <returns></returns>
		protected bool IsDensityNull()
		{
			return ((	Compare.IsEqual(-1, m_densityV)) && 
					(	Compare.IsEqual(-1, m_densityC)) && 
					(	Compare.IsEqual(-1, m_densityM)) && 
					(	Compare.IsEqual(-1, m_densityY)));
		}

		/// <summary>
		/// Gets the color data type.
		/// </summary>
		/// <returns></returns>
		public virtual EColorDataType GetColorDataType()
		{
			// Order sets priority: reflectance outranks Lab, and Lab outranks density. Anything
			// else, including the null object, is reported as densities.
			if(IsReflsAvailable())
			{
				return EColorDataType.EReflectances;
			}
			
			if(IsLabAvailable())
			{
				return EColorDataType.EColors;
			}
				
			return EColorDataType.EDensities;
		}

		public virtual void TransformToCalibrationSpace(ILorroRoTransform transform, ECalSpaceType newCalSpace)
		{
			if (GetColorDataType() != EColorDataType.EReflectances)
			{
				throw new ApplicationException("Only ColorData with reflectance data can be transformed to a new calibration standard");
			}
			// This check comes after the reflectance check, so non-reflectance data still throws
			// even when the spaces already match.
			if (GetCalibrationSpaceType() == newCalSpace) return;
			// Each transform is called with the old space because _calSpaceType is only updated
			// afterwards. The final true argument is used only for the polarized spectrum.
			m_darrRefls = transform.TransformSpectralData(m_darrRefls, GetCalibrationSpaceType(), newCalSpace, false);
			if (m_darrD65Refls != null)
				m_darrD65Refls = transform.TransformSpectralData(m_darrD65Refls, GetCalibrationSpaceType(), newCalSpace, false);
			if (m_darrPolarizedRefls != null)
				m_darrPolarizedRefls = transform.TransformSpectralData(m_darrPolarizedRefls, GetCalibrationSpaceType(), newCalSpace, true);
			_calSpaceType = newCalSpace;
			// Lab is recomputed from the converted spectrum, but density is left as it was
			// computed in the old calibration space.
			SetLabFromRefls(m_darrRefls, m_eIllObsUsed);
		}

		/// <summary>
		/// Sets the lab and density from R343 array.
		/// </summary>
		/// <param name="darrRefls">The R343 array.</param>
		/// <param name="darrPolarizedRefls"></param>
		/// <param name="illumObs">The illum obs.</param>
		/// <param name="densityStatus">The density status.</param>
		protected void SetLabandDensityFromRefls(double[] darrRefls, double[] darrPolarizedRefls, EIllumObs illumObs, EDensityStatus densityStatus)
		{
			if (darrRefls != null)
			{
				// Arrays of any other length are skipped without an error, leaving Lab and density
				// missing.
				if (darrRefls.Length == ATSIIConstants.NUM_WAVELENGTHS) // assume 31 element array
				{
					SetLabFromRefls(darrRefls, illumObs);
					ColorStructs.DENSITYSTRUCT density;
					// When a polarized spectrum is present, density is taken from it instead of
					// the plain reflectances; Lab always comes from the plain ones.
					if (darrPolarizedRefls != null)
						density = GetDensityStruct(darrPolarizedRefls, null, densityStatus);
					else
						density = GetDensityStruct(darrRefls, null, densityStatus);
					FillDensityVCMYValues(density.v, density.c, density.m, density.y);
				}
			}
		}
		
		/// <summary>
		/// Sets the lab from a reflectance array.
		/// </summary>
		/// <param name="dRefls">The d refls.</param>
		/// <param name="illumObs">The illum obs.</param>
		protected virtual void SetLabFromRefls(double[] dRefls, EIllumObs illumObs)
		{
            m_labCoord = ColorLib.ReflToCIELab(dRefls, illumObs);
		}
		
		/// <summary>
		/// Sets the density from lab.
		/// </summary>
		/// <param name="lab">The lab coord.</param>
		/// <param name="illumObs">The illuminant/observer.</param>
		/// <param name="densityStatus">The density status.</param>
		protected void SetDensityFromLab(ColorStructs.CIELABCOORD lab, EIllumObs illumObs, EDensityStatus densityStatus)
		{
			double[] dRefls = ColorLibIIIEx.LabToRefl(lab, illumObs);
			ColorStructs.DENSITYSTRUCT density = GetDensityStruct(dRefls, null, densityStatus);
			FillDensityVCMYValues(density.v, density.c, density.m, density.y);
		}

		/// <summary>
		/// Gets the density struct.
		/// </summary>
		/// <param name="dRefls">The d refls.</param>
		/// <param name="paper">The paper.</param>
		/// <param name="densityStatus">The density status.</param>
		/// <returns></returns>
		protected virtual ColorStructs.DENSITYSTRUCT GetDensityStruct(double[] dRefls, double[] paper, EDensityStatus densityStatus)
		{
			ColorStructs.DENSITYSTRUCT density = ColorLib.ReflToDensities(dRefls, paper, densityStatus);
			// Negative densities are clamped to 0 so they can never be confused with the -1
			// "missing" marker. For example, -0.02 becomes 0.
			if (density.v < 0)
			{
				density.v = 0;
			}

			if (density.c < 0)
			{
				density.c = 0;
			}

			if (density.m < 0)
			{
				density.m = 0;
			}
		 
			if (density.y < 0)
			{
				density.y = 0;
			}

			return density;
		}
				
		/// <summary>
		/// A class to store null ColorData values.  It can never store any color data.
		/// It will indicate that there is no color data available if asked.
		/// Locking down only because this is a singleton
		/// </summary>
		[Serializable] public class ColorDataNull : ColorData
		{
			/// <summary>
			/// Uses the constructor that takes Lab, illuminant/observer, density status and
			/// calibration type, with Lab null and the other three arguments 0.
			/// </summary>
			public ColorDataNull() : base(null, 0, 0, 0)
			{
			}
		}

		/// <summary>
		/// EColorDataType 
		/// </summary>
		public enum EColorDataType
		{
			/// <summary>
			/// Reflectances
			/// </summary>
			EReflectances,
			/// <summary>
			/// LabColors
			/// </summary>
			EColors,
			/// <summary>
			/// Densities
			/// </summary>
			EDensities
		}
	}
}

/*
 * Wraps a native colour library through platform invoke and exposes static methods that turn
 * 31-value spectral reflectance arrays into colour coordinates, densities, colour differences and
 * print measures. Most public wrappers follow one shape: check the inputs, create a zeroed output,
 * call the private extern with the same or differently cased name, and return the output when the
 * native call returns true, otherwise throwing ColorLibCalculationException. Some externs are
 * public and are called directly, so their boolean result reaches the caller unchecked. Two hue
 * converters run entirely in managed code as piecewise polynomials. Name lookups come from the
 * illuminant/observer table at the end of the class or from the class's embedded resources.
 */
using System.Resources;
using System.Runtime.InteropServices;
using AlraLio.ColorEnumerations;
using static AlraLio.ColorEnumerations.ColorStructs;

namespace AlraLio.ColorMath
{
	/// <summary>
	/// Provides a convenient wrapper around ColorLib++ III methods.
	/// </summary>
	public class ColorLib
	{

		// Dll file name to import.
		const string m_strDllFileName = "ColorLibIII";

		//******************
		//  PInvoke APIs
		//******************

		#region Density Methods

		[DllImport(m_strDllFileName)]
		private static extern bool ReflToXYZ	(
			[In, MarshalAs(UnmanagedType.LPArray, SizeConst=31)] double[] dRefls,
			EIllumObs iIllumobsnr, ref XYZCOORD XYZ
			);

		/// <summary>
		/// The double arrays go to native code as a pointer to their first element. SizeConst
		/// documents 31 values, but the managed length is not compared with it here, so callers
		/// supply 31 readings. SetLastError lets Marshal.GetLastWin32Error report the native error
		/// after a false return, although the ReflToCIELab wrapper only throws and never reads it.
		/// </summary>
		[DllImport(m_strDllFileName, SetLastError = true)]
		private static extern bool ReflToCIELAB (
			[In, MarshalAs(UnmanagedType.LPArray, SizeConst=31)] double[] dRefls,
			EIllumObs iIllumobsnr, ref CIELABCOORD LAB
			);

		/// <summary>
		/// Hunter Lab results come back in the same CIELABCOORD layout as CIE L*a*b*, so the struct
		/// type alone does not say which scale a value is on.
		/// </summary>
		[DllImport(m_strDllFileName)]
		private static extern bool ReflToHunterLAB(
			[In, MarshalAs(UnmanagedType.LPArray, SizeConst=31)] double[] refls,
			EIllumObs iIllumobsnr, ref CIELABCOORD LAB
			);

		[DllImport(m_strDllFileName)]
		private static extern bool ReflToCIELCH(
			[In, MarshalAs(UnmanagedType.LPArray, SizeConst=31)] double[] refls,
			EIllumObs iIllumobsnr, ref CIELCHCOORD Lch
			);

		/// <summary>
		/// This declaration has no MarshalAs attribute, but a double[] is blittable. The runtime
		/// therefore still passes a pointer to the managed elements, just as it does for the
		/// attributed declarations.
		/// </summary>
		[DllImport(m_strDllFileName)]
		private static extern bool ReflToCIELUV(
			double[/*31*/] refls, EIllumObs iIllumobsnr, ref CIELUVCOORD Luv
			);

		[DllImport(m_strDllFileName)]
		private static extern bool XYZToCIELab(
			ref XYZCOORD	XYZ,
			EIllumObs		iIllumobsnr,
			ref CIELABCOORD	Lab
			);

		[DllImport(m_strDllFileName)]
		private static extern bool XYZToCIELCH(
			ref XYZCOORD	XYZ,
			EIllumObs		iIllumobsnr,
			ref CIELCHCOORD	Lch
			);

		[DllImport(m_strDllFileName)]
		private static extern bool XYZToCIELUV(
			ref XYZCOORD	XYZ,
			EIllumObs		iIllumobsnr,
			ref CIELUVCOORD	Luv
			);

		[DllImport(m_strDllFileName)]
		private static extern bool XYZToxyz(
			ref XYZCOORD	XYZ,	// [in]
			ref double		px,		// [out]
			ref double		py,		// [out]
			ref double		pz 		// [out]
			);

		[DllImport(m_strDllFileName)]
		private static extern bool CIELabToCIELCH(
			ref CIELABCOORD pLAB,	// [in]
			ref CIELCHCOORD	pLch	// [out]
			);

		/// <summary>
		/// LabToDEcmc () calculates the CMC color difference between trial
		/// and standard Lab values. 
		/// </summary>
		/// <param name="pLabTrial">pLabTrial [in] is a pointer to the CIELAB structure for the trial color.</param>
		/// <param name="pLabStandard">pLabStandard [in] is a pointer to the CIELAB structure for the standard color.</param>
		/// <param name="l">l [in] is the scale for lightness error.</param>
		/// <param name="c">c [in] is the scale for chroma error.</param>
		/// <param name="pDEcmc">pDEcmc [out] contains the CMC color difference</param>
		/// <returns>A Boolean flag true/false.</returns>
		[DllImport(m_strDllFileName)]
		private static extern bool LabToDEcmc(
			ref CIELABCOORD pLabTrial, ref CIELABCOORD pLabStandard,
			double l, double c, ref double pDEcmc
			);

		/// <summary>
		/// The lower-case "lab" separates this extern from the public LabToDELab wrapper. C# names
		/// are case-sensitive, so the two methods coexist, and the wrapper's three-argument call
		/// binds here.
		/// </summary>
		[DllImport(m_strDllFileName, SetLastError = true)]
		private static extern bool LabToDElab(
			ref CIELABCOORD pLabTrial, ref CIELABCOORD pLabStandard,
			ref double	 pDElab
			);

		/// <summary>
		/// Kl and Kc receive whatever the caller passed as l and c to CalculateDE or to the
		/// LabToDE94 wrapper.
		/// </summary>
		[DllImport(m_strDllFileName)]
		private static extern bool LabToDE94(
			ref CIELABCOORD pLabTrial, ref CIELABCOORD pLabStandard,
			double Kl, double Kc, ref double pDE94
			);

		[DllImport(m_strDllFileName)]
		private static extern bool LabToDE2000(
			ref CIELABCOORD pLabTrial, ref CIELABCOORD pLabStandard,
			double dKl, double dKc,
			ref double pdDE2000
			);

		/// <summary>
		/// [In, Out] on pdRefls makes the marshaler copy the native writes back into the managed
		/// array. That copy is how the public CombineInkColors returns the combined 31
		/// reflectances.
		/// </summary>
		[DllImport(m_strDllFileName)]
		private static extern bool CombineInkColors(
			[In, MarshalAs(UnmanagedType.LPArray, SizeConst=31)] double[] dInk1Refls,
			[In, MarshalAs(UnmanagedType.LPArray, SizeConst=31)] double[] dInk2Refls,
			[In, Out, MarshalAs(UnmanagedType.LPArray, SizeConst=31)] double[] pdRefls
			);

		[DllImport(m_strDllFileName)]
		private static extern bool Combine3InkColors(
			[In, MarshalAs(UnmanagedType.LPArray, SizeConst=31)] double[] dInk1Refls,
			[In, MarshalAs(UnmanagedType.LPArray, SizeConst=31)] double[] dInk2Refls,
			[In, MarshalAs(UnmanagedType.LPArray, SizeConst=31)] double[] dInk3Refls,
			[In, Out, MarshalAs(UnmanagedType.LPArray, SizeConst=31)] double[] pdRefls
			);

		/// <summary>
		/// This extern always receives three ink arrays and a three-element percent array, even
		/// when iNumberOfInks is 1 or 2. The wrappers fill the unused percent slots with 0.
		/// pdColorTintRefls is the output: as a blittable array it is pinned for the call, so
		/// values written into it appear in the managed array.
		/// </summary>
		[DllImport(m_strDllFileName)]
		private static extern bool EstimateReflsEx(
			int		iNumberOfInks,
			double[/*31*/] dInkRefls0,
			double[/*31*/] dInkRefls1,
			double[/*31*/] dInkRefls2,
			int[/*3*/] piPercent,
			double[/*31*/] pdPaperRefls,
			double[/*31*/] pdColorTintRefls
			);

		[DllImport(m_strDllFileName)]
		private static extern bool EstimateReflsExForBestVisualColor(
			int		iNumberOfInks,
			double[/*31*/] dInkRefls0,
			double[/*31*/] dInkRefls1,
			double[/*31*/] dInkRefls2,
			int[/*3*/] piPercent,
			double[/*31*/] pdPaperRefls,
			double[/*31*/] pdColorTintRefls
			);

		/// <summary>
		/// The public EstimateColor pads piTintPercent to three entries before this call, using 100
		/// rather than the 0 that the reflectance estimators use.
		/// </summary>
		[DllImport(m_strDllFileName)]
		private static extern bool EstimateColor(
			int				iNumberOfInks,		//[in]	
			CIELABCOORD[]	pLabSolidInks,		//[in]  
			int[] 			piTintPercent,		//[in]	
			ref CIELABCOORD	pLabPaperColor,		//[in]
			ref CIELABCOORD	pLabEstimatedColor	//[out]
			);

		[DllImport(m_strDllFileName)]
		private static extern bool LabToXYZ(
			ref CIELABCOORD pLab,				// [in]
			EIllumObs		iIllumobsnr,        // [in]
			ref XYZCOORD	pXYZ				// [out]
			);

		/// <summary>
		/// This extern takes the standard before the sample, which is the reverse of the LabToDE*
		/// externs, where the trial comes first.
		/// </summary>
		[DllImport(m_strDllFileName)]
		private static extern bool LabToDH(
			ref CIELABCOORD	pLABStd,	//	[in]   Reference LAB ptr
			ref CIELABCOORD	pLABSample,	//	[in]	Comparison LAB ptr
			ref double		pDH		//	[out]	Measured value 
			);

		/// <summary>
		/// Calculate the metamerism between standard and sample
		/// reflectance given particular light sources.
		/// </summary>
		/// <param name="dStdRefls">[in] SpectralReflectance[31]</param>
		/// <param name="dSampRefls">[in] SpectralReflectance[31]</param>
		/// <param name="IllObs1">[in] EIllumObs</param>
		/// <param name="IllObs2">[in] EIllumObs</param>
		/// <param name="dMetamerism">[out] double</param>
		[DllImport(m_strDllFileName)]
		private static extern bool Metamerism(
			double[/*31*/] dStdRefls, double[/*31*/] dSampRefls,
			int IllObs1, int IllObs2, ref double dMetamerism
			);

		/// <summary>
		/// The illuminant/observer values cross as plain ints here and in Metamerism, so the public
		/// wrappers cast their EIllumObs arguments to int.
		/// </summary>
		[DllImport(m_strDllFileName)]
		private static extern bool ReflToDIN6172(
			double[/*31*/] pStdRefls, double[/*31*/] pSampRefls,
			int IllObs1, int IllObs2,
			ref double dMetamerism
			);

		/// <summary>
		/// Unlike ReflToDensity below, this extern takes no paper reflectance.
		/// </summary>
		[DllImport(m_strDllFileName)]
		private static extern bool ReflToReflDensity(
			double[/*31*/] pRefls,
			EDensityStatus eStatus,
			EDensityResponse eFilter,
			ref double dDensity	//out 
			);

		[DllImport(m_strDllFileName)]
		private static extern bool ReflToDensity(
			double[/*31*/] dRefls, [In, MarshalAs(UnmanagedType.LPArray, SizeConst=31)] double[] dPaperRefls,
			EDensityStatus eStatus, EDensityResponse eFilter, ref double dDensity
			);

		[DllImport(m_strDllFileName)]
		private static extern bool ReflToDensities(
			double[/*31*/] dRefls, [In, MarshalAs(UnmanagedType.LPArray, SizeConst=31)] double[] dPaperRefls,
			EDensityStatus eStatus, ref DENSITYSTRUCT dDensities
			);

		[DllImport(m_strDllFileName)]
		private static extern bool CalculateCCRDensities(
			double[/*31*/] dRefls, double[/*31*/] dPaperRefls, EDensityStatus eStatus,
			ref DENSITYSTRUCT dDensities
			);

		/// <summary>
		/// From this point several externs are public and are called directly. They get no null
		/// check and no exception translation, so callers must test the returned bool themselves.
		/// </summary>
		[DllImport(m_strDllFileName)]
		public static extern bool ReflToHueGray(
			double[/*31*/] dRefls, [In, MarshalAs(UnmanagedType.LPArray, SizeConst=31)] double[] dPaperRefls,
			EDensityStatus eStatus, ref double dGrayness, ref double dHueError
			);

		[DllImport(m_strDllFileName)]
		public static extern bool DensityToHueGray(
			double dDenCyan, double dDenMagenta, double dDenYellow,
			ref double dGrayness, ref double dHueError
			);

		[DllImport(m_strDllFileName)]
		public static extern bool DensityToDotArea(
			double dDenSolid, double dDenTint, double dCompensationFactor,
			ref double dDotArea
			);

		[DllImport(m_strDllFileName)]
		public static extern bool ReflToDotArea(
			double[/*31*/] dReflSolid,
			[In, MarshalAs(UnmanagedType.LPArray, SizeConst=31)] double[] dReflTint,
			[In, MarshalAs(UnmanagedType.LPArray, SizeConst=31)] double[] dReflPaper,
			EDensityStatus eStatus,
			EDensityResponse eFilter,
			double dCompensationFactor,
			ref double dDotArea
			);

		[DllImport(m_strDllFileName)]
		public static extern bool ReflToDotGain(
			double[/*31*/] dReflSolid,
			[In, MarshalAs(UnmanagedType.LPArray, SizeConst=31)] double[] dReflTint,
			[In, MarshalAs(UnmanagedType.LPArray, SizeConst=31)] double[] dReflPaper,
			EDensityStatus eStatus,
			EDensityResponse eFilter,
			double dCompensationFactor,
			int iScreenPerchentage,
			ref double dDotGain
			);

		[DllImport(m_strDllFileName)]
		public static extern bool DensityToPrintContrast(
			double dDenSolid, double dDenTint, ref double dPrintContrast
			);

		[DllImport(m_strDllFileName)]
		public static extern bool ReflToPrintContrast(
			double[/*31*/] dReflsSolid,
			[In, MarshalAs(UnmanagedType.LPArray, SizeConst=31)] double[] dReflsTint,
			[In, MarshalAs(UnmanagedType.LPArray, SizeConst=31)] double[] dReflsPaper,
			EDensityStatus eStatus, EDensityResponse eFilter,
			ref double dPrintContrast
			);

		[DllImport(m_strDllFileName)]
		public static extern bool DensityToTrap(
			double dDenOverprint, double dDenSolidOver, double dDenSolidUnder,
			ref double dTrap
			);

		[DllImport(m_strDllFileName)]
		private static extern bool ReflToTrap(
			double[/*31*/] dReflsTop,
			[In, MarshalAs(UnmanagedType.LPArray, SizeConst=31)] double[] dReflsBottom,
			[In, MarshalAs(UnmanagedType.LPArray, SizeConst=31)] double[] dReflsOverprint,
			[In, MarshalAs(UnmanagedType.LPArray, SizeConst=31)] double[] dReflPaper,
			EDensityStatus eStatus,
			EDensityResponse eFilter,
			ref double dTrap
			);

		/// <summary>
		/// This extern returns an int rather than a success flag, and the value is not converted to
		/// EDensityResponse here.
		/// </summary>
		[DllImport(m_strDllFileName)]
		public static extern int DetermineDensityResponse(
			double[/*31*/] dRefls, EDensityStatus eStatus,
			[In, MarshalAs(UnmanagedType.LPArray, SizeConst=31)] double[] dPaperRefls
			);

		[DllImport(m_strDllFileName)]
		public static extern bool DensityFromDotArea(
			double dDenSolid, double dDotArea,
			double dCompensationFactor,
			ref double dTintDensity
			);

		[DllImport(m_strDllFileName)]
		public static extern bool ReflToBrightness(
			double[/*31*/] dRefls, ref double dBrightness
			);

		[DllImport(m_strDllFileName)]
		public static extern bool ReflToWhiteE313_98(
			double[/*31*/] dRefls, EIllumObs iIllumobsnr,
			ref double dWhiteE313_98
			);

		[DllImport(m_strDllFileName)]
		private static extern bool CIEYxyToWhiteE313_98(
			ref YXYCOORD Yxy, EIllumObs iIllumobsnr,
			ref double dWhiteE313_98
			);

		[DllImport(m_strDllFileName)]
		private static extern bool ReflToCIEYxy(
			double[/*31*/] dRefls, EIllumObs iIllumobsnr,
			ref YXYCOORD Yxy
			);

		[DllImport(m_strDllFileName)]
		private static extern bool XYZToCIEYxy(
			ref XYZCOORD		XYZ,	// [in]
			EIllumObs			iIllumobsnr,
			ref YXYCOORD		Yxy		// [out]
			);

		/// <summary>
		/// The illuminant/observer is passed as an sbyte, not as EIllumObs, so callers must cast.
		/// </summary>
		[DllImport(m_strDllFileName)]
		public static extern bool IsChromatic(
			double[/*31*/] dRefls, sbyte byiIllumobsnr
			);

		/// <summary>
		/// The colour comes back packed into a single uint, and the public ReflToRGB returns it
		/// unchanged.
		/// </summary>
		[DllImport(m_strDllFileName)]
		private static extern bool ReflToRGB(
			double[/*31*/] dRefls,
			EIllumObs eIllumobsnr,
			ref uint cr
			);

		[DllImport(m_strDllFileName)]
		private static extern bool XYZtoRGB(
			ref XYZCOORD xyz,
			ref uint cr
			);

		[DllImport(m_strDllFileName)]
		public static extern bool DensitytoIntegratedRefl(
			double dDen, EDensityStatus eStatus, int iFilter,
			ref double dRefls
			);

		[DllImport(m_strDllFileName)]
		public static extern bool ReflToPolIntercept(
			double[/*31*/] dNonPolRefls,
			double dRedFilterValue, double dGreenFilterValue, double dBlueFilterValue,
			ref double dIntercept
			);

		[DllImport(m_strDllFileName)]
		public static extern bool CalculateSpectralXDensity(
			double[/*31*/] dRefls, double[/*31*/] dPaperRefls,
			EDensityResponse eFilter,
			ref double dDensity, ref int iWavelengthIndex
			);

		[DllImport(m_strDllFileName)]
		public static extern bool ColorAtEquivalentDensity(
			double[/*31*/] pdStdRefl, double[/*31*/] pdSmpRefl,
			int iDensityType, double[/*31*/] pdAdjSmpRefl
			);

		[DllImport(m_strDllFileName)]
		public static extern bool GetNormalizedDensityWeights(
			int nStatus, int nResponse, ref double dWeights,
			ref double dStartWaveLen, ref double dPeakWavelen, ref double dEndWavelen
			);

		[DllImport(m_strDllFileName)]
		public static extern void SetHiFiConstants(
			double[/*7*/] dCenterWavelengths,
			double[/*7*/] dRedWeights,
			double[/*7*/] dGreenWeights,
			double[/*7*/] dBlueWeights
			);

		/// <summary>
		/// This private array-parameter form shares its name with the public ref-parameter overload
		/// below. A call that passes the arrays without ref resolves to this extern.
		/// </summary>
		[DllImport(m_strDllFileName)]
		private static extern void GetHiFiConstants(
			[In, Out] double[] dCenterWavelen,
			[In, Out] double[] dRedWeights,
			[In, Out] double[] dGreenWeights,
			[In, Out] double[] dBlueWeights
			);

		/// <summary>
		/// Callers pass arrays that are already allocated and large enough for what the native side
		/// writes, because the arrays are filled in place. The ref parameters do not let the native
		/// call replace the arrays themselves.
		/// </summary>
		public static void GetHiFiConstants(
			ref double[] dCenterWavelen,
			ref double[] dRedWeights,
			ref double[] dGreenWeights,
			ref double[] dBlueWeights
			)
		{
			// The arguments are passed without ref, which selects the private extern. Adding ref
			// here would make this method call itself recursively.
			GetHiFiConstants(dCenterWavelen, dRedWeights, dGreenWeights, dBlueWeights);
		}

		[DllImport(m_strDllFileName)]
		public static extern void SetHexachromeConstants(
			double[/*7*/] dCenterWavelen,
			double[/*7*/] dWeight1,
			double[/*7*/] dWeight2
			);

		[DllImport(m_strDllFileName)]
		private static extern void GetHexachromeConstants(
			[In, Out] double[] dCenterWavelen,
			[In, Out] double[] dWeight1,
			[In, Out] double[] dWeight2
			);

		/// <summary>
		/// This works like the HiFi getter: it fills three preallocated arrays in place through the
		/// private extern overload.
		/// </summary>
		public static void GetHexachromeConstants(
			ref double[] dCenterWavelen,
			ref double[] dWeight1,
			ref double[] dWeight2
			)
		{
			GetHexachromeConstants(dCenterWavelen, dWeight1, dWeight2);
		}

		[DllImport(m_strDllFileName)]
		private static extern bool FindMaxDensityPoints(
			double[/*31*/] dRefls,
			[In, Out] MAXDENINFO[] tMaxInfos,
			[Out] int iNum
			);

		/// <summary>
		/// tMaxInfos must already hold an array for the native code to fill. Passing it without ref
		/// below binds the call to the extern rather than to this method.
		/// </summary>
		public static bool FindMaxDensityPoints(
			double[/*31*/] dRefls,
			ref MAXDENINFO[] tMaxInfos,
			int iNum
			)
		{
			return FindMaxDensityPoints(dRefls, tMaxInfos, iNum);
		}

		/// <summary>
		/// Takes a MAXDENINFO array of the kind FindMaxDensityPoints fills, together with the
		/// number of entries to consider.
		/// </summary>
		[DllImport(m_strDllFileName)]
		public static extern int ChooseBPWavelen(
			double[/*31*/] dRefls,
			MAXDENINFO[] tMaxInfos,
			int iNumMaxs
			);

		[DllImport(m_strDllFileName)]
		public static extern void GetSpectralXConstants(
			ref double dMinTolerance, ref double dChromaticCTolerance,
			ref double dBand0Factor, ref double dBand1Factor, ref double dBand2Factor);

		[DllImport(m_strDllFileName)]
		public static extern void SetSpectralXConstants(
			double dMinTolerance, double dChromaticCTolerance,
			double dBand0Factor, double dBand1Factor, double dBand2Factor);

		[DllImport(m_strDllFileName)]
		public static extern void GetAChromaticConstants(
			ref double dLHi, ref double dLLo,
			ref double dCHi, ref double dCLo);

		[DllImport(m_strDllFileName)]
		public static extern void SetAChromaticConstants(
			ref double dLHi, ref double dLLo,
			ref double dCHi, ref double dCLo);

		#endregion

		#region Resource Methods

		/// <summary>
		/// Resource keys are one-based, so status value 0 reads "IDS_STATUS_NAME_1".
		/// </summary>
		public static string GetStatusName(
			AlraLio.ColorEnumerations.EDensityStatus eStatus)
		{
			return GetResource("IDS_STATUS_NAME_", (int)eStatus);
		}

		/// <summary>
		/// Indexes the fixed name table directly. An EIllumObs value outside 0..17 therefore throws
		/// IndexOutOfRangeException instead of returning a name.
		/// </summary>
		public static string GetIlluminantObserverName(
			AlraLio.ColorEnumerations.EIllumObs eIllumObs)
		{
			return ColorLib.m_eIllumObsNames[(int)eIllumObs];
		}

		/// <summary>
		/// Uses the same one-based key scheme as GetStatusName, with the "IDS_RESPONSE_NAME_"
		/// prefix.
		/// </summary>
		public static string GetResponseName(
			AlraLio.ColorEnumerations.EDensityResponse eResponse)
		{
			return GetResource("IDS_RESPONSE_NAME_", (int)eResponse);
		}

		#endregion

		#region Density Methods

		/// <summary>
		/// Shortcut for the plain CIE L*a*b* difference. l and c are passed as 0 because the DE_LAB
		/// branch never reads them.
		/// </summary>
		public static double CalculateDE(
			double[/*31*/] dReflsStd, double[/*31*/] dReflsTrial,
			EIllumObs eIllumObs)
		{
			return CalculateDE(dReflsStd, dReflsTrial, eIllumObs, EDEType.DE_LAB, 0, 0);
		}

		/// <summary>
		/// Converts both spectra to L*a*b* under the same illuminant/observer, then hands off to
		/// the Lab overload. The argument checks run outside the try, so callers see
		/// ArgumentNullException or ArgumentOutOfRangeException directly. Any failure during
		/// conversion or differencing is rethrown as ColorLibCalculationException carrying only the
		/// original message.
		/// </summary>
		public static double CalculateDE(
			double[/*31*/] dReflsStd, double[/*31*/] dReflsTrial,
			EIllumObs eIllumObs, EDEType eDEType,
			double l, double c)
		{
			if((dReflsStd == null) || (dReflsTrial == null))
				throw new System.ArgumentNullException();

			// The name table's length of 18 is the bound for valid illuminant/observer values.
			// Values up to 17 pass, and 18 or more are rejected before any native call.
			if((int)eIllumObs >= m_eIllumObsNames.Length)
				throw new System.ArgumentOutOfRangeException("The specified illuminant observer is invalid.");

			try
			{
				CIELABCOORD LabStd = ReflToCIELab(dReflsStd, eIllumObs);
				CIELABCOORD LabTrial = ReflToCIELab(dReflsTrial, eIllumObs);
				
				return CalculateDE(LabStd, LabTrial, eDEType, l, c);
			}
			catch(System.Exception ex)
			{
				throw new ColorLibCalculationException(ex.Message);
			}
		}

		/// <summary>
		/// Calculates ΔE for two CIE L*a*b* triplets.
		/// </summary>
		/// <param name="labStd">Standard</param>
		/// <param name="labTrial">Trial</param>
		public static double CalculateDE(
			CIELABCOORD labStd, CIELABCOORD labTrial,
			EDEType eDEType,
			double l, double c)
		{
			// Trial is passed before standard to every native difference routine. l and c act as
			// the CMC lightness and chroma scales, or as the Kl/Kc weights for ΔE94 and ΔE2000.
			// DE_LAB, and any EDEType value not listed, falls through to the plain L*a*b*
			// difference, which takes no weights.
			switch(eDEType)
			{
				case EDEType.DE_CMC:
					return LabToDEcmc(ref labTrial, ref labStd, l, c);

				case EDEType.DE_94:
					return LabToDE94(ref labTrial, ref labStd, l, c);

				case EDEType.DE_2000:
					return LabToDE2000(ref labTrial, ref labStd, l, c);

				default:
					return LabToDELab(ref labTrial, ref labStd);
			}
		}

		/// <summary>
		/// Validation copies the percentages into a fresh three-element array, so the caller's
		/// array is neither passed to native code nor modified.
		/// </summary>
		public static double[] EstimateRefls(
			int iNumberOfInks, double[][/*31*/] dInkRefls,
			int[] iInkPercents, double[/*31*/] dPaperRefls)
		{
			int[] piPercent = ValidateEstimateReflsParamsAndUpdateTintPercents(iNumberOfInks, dInkRefls, iInkPercents, dPaperRefls);

			double[/*31*/] dColorTintRefls = new double[31];

			// dInkRefls[0], [1] and [2] are always read, so the jagged array needs three entries
			// even when only one or two inks are in use.
			if(false == EstimateReflsEx(
				iNumberOfInks,
				dInkRefls[0], dInkRefls[1], dInkRefls[2],
				piPercent,
				dPaperRefls, dColorTintRefls)) throw new ColorLibCalculationException("EstimateReflsEx() returned false.");
			
			return dColorTintRefls;
		}

		/// <summary>
		/// Shared by both reflectance estimators. It rejects null inputs, ink counts outside 1..3,
		/// more than three percentages, and paper reflectance whose length is not 31. It then
		/// copies the percentages into a zero-filled array of three, so {40, 70} becomes {40, 70,
		/// 0} and an empty array becomes {0, 0, 0}.
		/// </summary>
		private static int[] ValidateEstimateReflsParamsAndUpdateTintPercents(
			int iNumberOfInks, double[][/*31*/] dInkRefls,
			int[] iInkPercents, double[/*31*/] dPaperRefls)
		{
			if((dInkRefls == null) || (dPaperRefls == null) || (iInkPercents == null))
				throw new System.ArgumentNullException();

			if((iNumberOfInks < 1) || (iNumberOfInks > 3) ||
				(iInkPercents.Length > 3) || (dPaperRefls.Length != 31))
				throw new System.ArgumentException();

			int[] piPercent = new int[3];
			for (int i = 0; i < iInkPercents.Length; ++i) 
			{
				piPercent[i] = iInkPercents[i];
			}
			return piPercent;
		}

		/// <summary>
		/// Same validation and padding as EstimateRefls; only the native routine differs.
		/// </summary>
		public static double[] EstimateReflsForBestColor (
			int iNumberOfInks, double[][/*31*/] dInkRefls,
			int[] iInkPercents, double[/*31*/] dPaperRefls)
		{
			int[] piPercent = ValidateEstimateReflsParamsAndUpdateTintPercents(iNumberOfInks, dInkRefls, iInkPercents, dPaperRefls);
			double[/*31*/] dColorTintRefls = new double[31];

			if(false == EstimateReflsExForBestVisualColor(
				iNumberOfInks,
				dInkRefls[0], dInkRefls[1], dInkRefls[2],
				piPercent,
				dPaperRefls, dColorTintRefls))
				throw new ColorLibCalculationException("EstimateReflsExForBestVisualColor() returned false.");

			return dColorTintRefls;
		}
				
		/// <summary>
		/// Works on L*a*b* values instead of spectra. Unlike the reflectance estimators, missing
		/// percentages are padded with 100, so {40} becomes {40, 100, 100}. An array of exactly
		/// three entries goes to native code as it is.
		/// </summary>
		public static CIELABCOORD EstimateColor(
			int iNumberOfInks,
			CIELABCOORD[] labSolidInks,
			int[] iInkPercents,
			ref CIELABCOORD labPaperColor
			)
		{
			if((iInkPercents == null) || (labSolidInks == null))
				throw new System.ArgumentNullException();

			if((iNumberOfInks < 1) || (iNumberOfInks > 3) ||
				(iInkPercents.Length > 3))
				throw new System.ArgumentException();

			// Only a short array is replaced. The copy leaves the caller's own array untouched.
			if(iInkPercents.Length != 3)
			{
				int[] piPercent = new int[3];
				for (int i = 0; i < piPercent.Length; ++i) 
				{
					if(iInkPercents.Length > i)
						piPercent[i] = iInkPercents[i];
					else
						piPercent[i] = 100;
				}
				iInkPercents = piPercent;
			}

			CIELABCOORD labEstimatedColor = new CIELABCOORD();

			if(false == EstimateColor(
				iNumberOfInks,
				labSolidInks,
				iInkPercents,
				ref labPaperColor,
				ref labEstimatedColor
				)) throw new ColorLibCalculationException("EstimateColor() returned false.");

			return labEstimatedColor;
		}

		/// <summary>
		/// This is the pattern for the single-input wrappers that follow: a null check, a zeroed
		/// output, the native call, and an exception in place of a false return. As a result,
		/// callers never receive an output from a failed call.
		/// </summary>
		public static CIELABCOORD ReflToCIELab(
			double[/*31*/] dRefls, EIllumObs eIllumObs)
		{
			if(dRefls == null) throw new System.NullReferenceException();

			CIELABCOORD Lab = new CIELABCOORD();
			// Binds to the extern ReflToCIELAB; the two names differ only in the case of "LAB".
			if(ReflToCIELAB(dRefls, eIllumObs, ref Lab)) return Lab;

			throw new ColorLibCalculationException("ReflToCIELAB returned false.");
		}

		public static CIELABCOORD ReflToHunterLab(
			double[/*31*/] dRefls, EIllumObs eIllumObs)
		{
			if(dRefls == null) throw new System.NullReferenceException();

			CIELABCOORD Lab = new CIELABCOORD();
			if(ReflToHunterLAB(dRefls, eIllumObs, ref Lab)) return Lab;

			throw new ColorLibCalculationException("ReflToHunterLAB returned false.");
		}

		public static CIELCHCOORD ReflToCIELCh(
			double[/*31*/] dRefls, EIllumObs eIllumObs)
		{
			if(dRefls == null) throw new System.NullReferenceException();

			CIELCHCOORD CIELCh = new CIELCHCOORD(0,0,0);
			if(ReflToCIELCH(dRefls, eIllumObs, ref CIELCh)) return CIELCh;

			throw new ColorLibCalculationException("ReflToCIELCH returned false.");
		}

		public static CIELUVCOORD ReflToCIELUV(
			double[/*31*/] dRefls, EIllumObs eIllumObs)
		{
			if(dRefls == null) throw new System.NullReferenceException();

			CIELUVCOORD CIELUV = new CIELUVCOORD(
				0, 0, 0
				);
			if(ReflToCIELUV(dRefls, eIllumObs, ref CIELUV)) return CIELUV;

			throw new ColorLibCalculationException("ReflToCIELUV returned false.");
		}

		public static XYZCOORD ReflToXYZ(double[/*31*/] dRefls, EIllumObs eIllumObs)
		{
			if(dRefls == null) throw new System.NullReferenceException();

			XYZCOORD XYZ = new XYZCOORD(0, 0, 0);
			if(ReflToXYZ(dRefls, eIllumObs, ref XYZ)) return XYZ;

			throw new ColorLibCalculationException("ReflToXYZ() returned false.");
		}

		/// <summary>
		/// This overloads the extern of the same name, and the two are told apart by argument count
		/// (two here, three on the extern).
		/// </summary>
		public static uint ReflToRGB(double[/*31*/] dRefls, EIllumObs eIllumObs)
		{
			if(dRefls == null) throw new System.NullReferenceException();

			uint rgb = 0;
			if(ReflToRGB(dRefls, eIllumObs, ref rgb)) return rgb;

			throw new ColorLibCalculationException("ReflToRGB() returned false.");
		}

		public static YXYCOORD ReflToCIEYxy(double[/*31*/] dRefls, EIllumObs eIllumObs)
		{
			if(dRefls == null) throw new System.NullReferenceException();

			YXYCOORD Yxy = new YXYCOORD();

			if(ReflToCIEYxy(dRefls, eIllumObs, ref Yxy)) return Yxy;

			throw new ColorLibCalculationException("ReflToCIEYxy() returned false.");
		}

		/// <summary>
		/// Only the three ink spectra are null-checked; dReflPaper goes to native code as given.
		/// </summary>
		public static double ReflToTrap(
			double[] dReflsTop, double[] dReflsBottom, double[] dReflsOverprint,
			double[/*31*/] dReflPaper, EDensityStatus eStatus, EDensityResponse eFilter)
		{
			if((dReflsTop == null) || (dReflsBottom == null) || (dReflsOverprint == null))
				throw new System.NullReferenceException();

			double dTrap = 0;
			if(ReflToTrap(dReflsTop, dReflsBottom, dReflsOverprint, dReflPaper, 
				eStatus, eFilter, ref dTrap)) return dTrap;

			throw new ColorLibCalculationException("ReflToTrap() returned false.");
		}

		public static double ReflToReflDensity(
			double[/*31*/] dRefls, EDensityStatus eStatus,
			EDensityResponse eFilter)
		{
			if(dRefls == null) throw new System.NullReferenceException();

			double dDensity = 0;
			if(ReflToReflDensity(dRefls, eStatus, eFilter, ref dDensity))
				return dDensity;

			throw new ColorLibCalculationException("ReflToReflDensity() returned false.");
		}

		public static double ReflToDensity(
			double[/*31*/] dRefls, double[/*31*/] dPaperRefls,
			EDensityStatus eStatus, EDensityResponse eFilter)
		{
			if(dRefls == null) throw new System.NullReferenceException();

			double dDensity = 0;
			if(ReflToDensity(dRefls, dPaperRefls, eStatus, eFilter, ref dDensity))
				return dDensity;

			throw new ColorLibCalculationException("ReflToDensity() returned false.");
		}

		public static DENSITYSTRUCT ReflToDensities(
			double[/*31*/] dRefls, double[/*31*/] dPaperRefls, EDensityStatus eStatus)
		{
			if(dRefls == null) throw new System.NullReferenceException();

			DENSITYSTRUCT dDensities = new DENSITYSTRUCT();
			
			if(ReflToDensities(dRefls, dPaperRefls, eStatus, ref dDensities))
				return dDensities;

			throw new ColorLibCalculationException("ReflToDensities() returned false.");
		}

		/// <summary>
		/// The public name differs from the extern it calls, CalculateCCRDensities, and the error
		/// message uses the public name.
		/// </summary>
		public static DENSITYSTRUCT ReflToCCRDensities(
			double[/*31*/] dRefls, double[/*31*/] dPaperRefls, EDensityStatus eStatus)
		{
			if(dRefls == null) throw new System.NullReferenceException();

			DENSITYSTRUCT dDensities = new DENSITYSTRUCT();
			
			if(CalculateCCRDensities(dRefls, dPaperRefls, eStatus, ref dDensities))
				return dDensities;

			throw new ColorLibCalculationException("ReflToCCRDensities() returned false.");
		}

		/// <summary>
		/// Both EIllumObs values are cast to int because the extern declares them as int.
		/// </summary>
		public static double ReflToDIN6172(
			double[/*31*/] dStdRefls, double[/*31*/] dSampRefls,
			EIllumObs eIllObs1, EIllumObs eIllObs2
			)
		{
			if((dStdRefls == null) || (dSampRefls == null))
				throw new System.NullReferenceException();

			double dMetamerism = 0;
			if(ReflToDIN6172(
				dStdRefls, dSampRefls, (int)eIllObs1, (int)eIllObs2, ref dMetamerism
				)) return dMetamerism;

			throw new ColorLibCalculationException("ReflToDIN6172() returned false.");
		}

		/// <summary>
		/// Same shape as ReflToDIN6172 but calls the Metamerism extern. The overloads are told
		/// apart by parameter types (EIllumObs versus int) and by the extra ref output.
		/// </summary>
		public static double Metamerism(
			double[/*31*/] dStdRefls, double[/*31*/] dSampRefls,
			EIllumObs eIllObs1, EIllumObs eIllObs2
			)
		{
			if((dStdRefls == null) || (dSampRefls == null))
				throw new System.NullReferenceException();

			double dMetamerism = 0;
			if(Metamerism(
				dStdRefls, dSampRefls, (int)eIllObs1, (int)eIllObs2, ref dMetamerism
				)) return dMetamerism;

			throw new ColorLibCalculationException("Metamerism() returned false.");
		}
		#endregion

		#region Color Space Conversion

		/// <summary>
		/// The conversion wrappers in this region take their inputs by ref to match the extern
		/// signatures, and they do no input checks of their own.
		/// </summary>
		public static uint XYZtoRGB (ref XYZCOORD XYZ)
		{
			uint L = 0;
			if(XYZtoRGB(ref XYZ, ref L)) return L;

			throw new ColorLibCalculationException("XYZtoRGB() returned false.");
		}

		public static CIELABCOORD XYZToCIELab(
			ref XYZCOORD XYZ, EIllumObs eIllumObs)
		{
			CIELABCOORD Lab = new CIELABCOORD();

			if(XYZToCIELab(ref XYZ, eIllumObs, ref Lab)) return Lab;

			throw new ColorLibCalculationException("XYZToCIELab() returned false.");
		}

		public static CIELCHCOORD XYZToCIELCh(
			ref XYZCOORD XYZ, EIllumObs eIllumObs)
		{
			CIELCHCOORD CIELCh = new CIELCHCOORD(0,0,0);

			if(XYZToCIELCH(ref XYZ, eIllumObs, ref CIELCh)) return CIELCh;

			throw new ColorLibCalculationException("XYZToCIELCh() returned false.");
		}

		public static CIELUVCOORD XYZToCIELuv(
			ref XYZCOORD XYZ, EIllumObs eIllumObs)
		{
			CIELUVCOORD CIELUV = new CIELUVCOORD(0,0,0);

			if(XYZToCIELUV(ref XYZ, eIllumObs, ref CIELUV)) return CIELUV;

			throw new ColorLibCalculationException("XYZToCIELuv() returned false.");
		}

		public static CIELCHCOORD CIELabToCIELCh(ref CIELABCOORD Lab)
		{
			CIELCHCOORD CIELCh = new CIELCHCOORD(0,0,0);

			if(CIELabToCIELCH(ref Lab, ref CIELCh))
				return CIELCh;

			throw new ColorLibCalculationException("CIELabToCIELCH() returned false.");
		}

		public static XYZCOORD LabToXYZ(ref CIELABCOORD lab, EIllumObs eIllumObs)
		{
			// NaN + NaN + NaN = NaN
			// So, initialize these to something.

			XYZCOORD XYZ = new XYZCOORD(0,0,0);

			if(LabToXYZ(ref lab, eIllumObs, ref XYZ)) return XYZ;

			throw new ColorLibCalculationException("LabToXYZ() returned false.");
		}

		#endregion

		#region Color Difference Calculations

		/// <summary>
		/// The argument order here is standard then sample, unlike the ΔE wrappers below, which
		/// take trial first.
		/// </summary>
		public static double LabToDH(ref CIELABCOORD labStd, ref CIELABCOORD labSample)
		{
			double dH = 0;
			if(LabToDH(ref labStd, ref labSample, ref dH)) return dH;

			throw new ColorLibCalculationException("LabToDH() returned false.");
		}


		/// <summary>
		/// This wrapper and the three after it are the targets of the Lab CalculateDE overload,
		/// which always passes trial first.
		/// </summary>
		public static double LabToDELab(
			ref CIELABCOORD labTrial, ref CIELABCOORD labStandard)
		{
			double dDelab = 0;
			if(LabToDElab(ref labTrial, ref labStandard, ref dDelab)) return dDelab;

			throw new ColorLibCalculationException("LabToDELab() returned false.");
		}

		public static double LabToDEcmc(
			ref CIELABCOORD labTrial, ref CIELABCOORD labStandard,
			double l, double c
			)
		{
			double dDEcmc = 0;
			if(LabToDEcmc(ref labTrial, ref labStandard, l, c, ref dDEcmc))
				return dDEcmc;

			throw new ColorLibCalculationException("LabToDEcmc() returned false.");
		}

		/// <summary>
		/// l and c are forwarded as the extern's Kl and Kc weights.
		/// </summary>
		public static double LabToDE94(
			ref CIELABCOORD labTrial, ref CIELABCOORD labStandard,
			double l, double c
			)
		{
			double dDE94 = 0;
			if(LabToDE94(ref labTrial, ref labStandard, l, c, ref dDE94))
				return dDE94;

			throw new ColorLibCalculationException("LabToDE94() returned false.");
		}

		public static double LabToDE2000(
			ref CIELABCOORD labTrial, ref CIELABCOORD labStandard,
			double l, double c
			)
		{
			double dDE2000 = 0;
			if(LabToDE2000(ref labTrial, ref labStandard, l, c, ref dDE2000))
				return dDE2000;

			throw new ColorLibCalculationException("LabToDE2000() returned false.");
		}

		#endregion

		public static double CIEYxyToWhiteE313_98(
			ref YXYCOORD Yxy, EIllumObs eIllumObs
			)
		{
			double dWhiteE313_98 = 0;
			if(CIEYxyToWhiteE313_98(ref Yxy, eIllumObs, ref dWhiteE313_98))
				return dWhiteE313_98;

			throw new ColorLibCalculationException("CIEYxyToWhiteE313_98() returned false.");
		}

		/// <summary>
		/// The result array is allocated here, so each call returns a new 31-element array, filled
		/// through the extern's [In, Out] marshaling.
		/// </summary>
		public static double[/*31*/] CombineInkColors(
			double[/*31*/] dInk1Refls,
			double[/*31*/] dInk2Refls )
		{
			if( ( dInk1Refls == null )
				|| ( dInk2Refls == null ) )
			{
				throw new System.NullReferenceException();
			}

			double[/*31*/] pdRefls = new double[ 31 ];
			if( CombineInkColors( dInk1Refls, dInk2Refls, pdRefls ) )
			{
				return pdRefls;
			}

			throw new ColorLibCalculationException("CombineInkColors() returned false.");
		}

		/// <summary>
		/// Three-ink variant with the same null checks, allocation and failure handling.
		/// </summary>
		public static double[/*31*/] Combine3InkColors(
			double[/*31*/] dInk1Refls,
			double[/*31*/] dInk2Refls,
			double[/*31*/] dInk3Refls )
		{
			if( ( dInk1Refls == null )
				|| ( dInk2Refls == null )
				|| ( dInk3Refls == null ) )
			{
				throw new System.NullReferenceException();
			}

			double[/*31*/] pdRefls = new double[ 31 ];
			if( Combine3InkColors( dInk1Refls, dInk2Refls, dInk3Refls, pdRefls ) )
			{
				return pdRefls;
			}

			throw new ColorLibCalculationException("Combine3InkColors() returned false.");
		}

		#region Miscellaneous Methods

		/// <summary>
		/// Maps a CIE hue angle in degrees onto a second hue scale using twelve piecewise
		/// ninth-degree polynomials. Each segment subtracts its lower bound and evaluates
		/// coeff[0]·h⁹ + … + coeff[8]·h + coeff[9], so coeff[9] is the output at the segment's
		/// start. For example, 25 maps to 0, 40 to 30, 50 to 60, 190 to 210, 320 to 300 and 0 to
		/// 330.
		/// </summary>
		public static double ConvertCieHueToAcwHue(double dCieHue)
		{
			// The input must lie in [0, 360]. Exactly 360 is folded to 0, so it uses the 0–25
			// segment and returns 330, the same result as 0.
			if( ( dCieHue < 0 )
				|| ( dCieHue > 360.0 ) )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			else if( dCieHue == 360.0 )
			{
				dCieHue = 0.0;
			}

			double[/*10*/] coeff;
	
			// Segments are half-open [low, high) and tested in order. For example, 30 falls in
			// [25, 40) with offset 5, giving 1.5319·5 + 0.033583·25 − 0.00015846·125 ≈ 7.66 + 0.84
			// − 0.02 ≈ 8.48, with the higher powers adding less than 1e-10. At offset 15 the same
			// polynomial gives about 30.0, which is the next segment's starting value, so the
			// pieces join.
			if((dCieHue >= 25)&&(dCieHue < 40))
			{
				coeff = new double[]{2.0549E-20,-1.504E-18,4.666E-17,-7.9888E-16,8.2323E-15,-5.2253E-14,-0.00015846,0.033583,1.5319,0};
				dCieHue -= 25;
			}
			else if((dCieHue >= 40)&&(dCieHue < 50))
			{
				coeff = new double[]{9.296E-18,-4.6992E-16,1.019E-14,-1.2386E-13,9.251E-13,-4.3729E-12,-0.014906,0.20582,2.4324,30};
				dCieHue -= 40;
			}
			else if((dCieHue >= 50)&&(dCieHue < 70))
			{
				coeff = new double[]{1.2291E-20,-1.076E-18,3.9452E-17,-7.8612E-16,9.2375E-15,-6.4904E-14,0.0014423,-0.057692,2.0769,60};
				dCieHue -= 50;
			}
			else if((dCieHue >= 70)&&(dCieHue < 90))
			{
				coeff = new double[]{-3.8255E-21,3.3454E-19,-1.2055E-17,2.3078E-16,-2.5227E-15,1.5745E-14,-0.00070946,0.014189,1.5,90};
				dCieHue -= 70;
			}
			else if((dCieHue >= 90)&&(dCieHue < 120))
			{
				coeff = new double[]{1.6339E-22,-2.0826E-20,1.0898E-18,-2.9941E-17,4.5454E-16,-3.5791E-15,0.00024024,-0.014414,1.2162,120};
				dCieHue -= 90;
			}
			else if((dCieHue >= 120)&&(dCieHue < 150))
			{
				coeff = new double[]{1.5423E-22,-1.9611E-20,1.0151E-18,-2.7184E-17,3.9026E-16,-2.6609E-15,-0.00015221,0.0045662,1,150};
				dCieHue -= 120;
			}
			else if((dCieHue >= 150)&&(dCieHue < 190))
			{
				coeff = new double[]{3.3598E-23,-6.179E-21,4.7761E-19,-2.0175E-17,5.0726E-16,-7.7562E-15,-7.1746E-08,-0.0028225,0.86301,180};
				dCieHue -= 150;
			}
			else if((dCieHue >= 190)&&(dCieHue < 245))
			{
				coeff = new double[]{-2.1901E-24,5.4842E-22,-5.7408E-20,3.2598E-18,-1.0894E-16,2.1721E-15,6.0441E-05,-0.0049864,0.63687,210};
				dCieHue -= 190;
			}
			else if((dCieHue >= 245)&&(dCieHue < 285))
			{
				coeff = new double[]{3.0205E-23,-5.8295E-21,4.7504E-19,-2.127E-17,5.7061E-16,-9.384E-15,-3.8713E-05,0.0043768,0.63687,240};
				dCieHue -= 245;
			}
			else if((dCieHue >= 285)&&(dCieHue < 320))
			{
				coeff = new double[]{1.2958E-22,-2.2431E-20,1.6304E-18,-6.4669E-17,1.5229E-15,-2.169E-14,-9.1357E-05,0.0047962,0.80119,270};
				dCieHue -= 285;
			}
			else if((dCieHue >= 320)&&(dCieHue < 360))
			{
				coeff = new double[]{4.4247E-23,-8.2439E-21,6.4281E-19,-2.7248E-17,6.8368E-16,-1.0393E-14,0.00015059,-0.0073033,0.80119,300};
				dCieHue -= 320;
			}
			else if((dCieHue >= 0)&&(dCieHue < 25))
			{
				coeff = new double[]{2.9927E-21,-3.5433E-19,1.765E-17,-4.8103E-16,7.8091E-15,-7.6996E-14,0.00011468,0.0075427,0.93976,330};
				dCieHue -= 0;
			}
			else
			{
				// Only NaN reaches this branch. Every comparison with NaN is false, so NaN passes
				// the range check above but matches no segment.
				throw new System.ArgumentOutOfRangeException();
			}

			// The largest offset is just under 55, in the [190, 245) segment, where 55⁹ ≈ 4.6e15.
			// Multiplied by that segment's leading coefficient of about −2.2e-24, the term comes
			// to roughly −1e-8, so the high powers act only as small corrections.
			double dAcwHue =
				coeff[0]*System.Math.Pow(dCieHue,9) +
				coeff[1]*System.Math.Pow(dCieHue,8) +
				coeff[2]*System.Math.Pow(dCieHue,7) +
				coeff[3]*System.Math.Pow(dCieHue,6) +
				coeff[4]*System.Math.Pow(dCieHue,5) +
				coeff[5]*System.Math.Pow(dCieHue,4) +
				coeff[6]*System.Math.Pow(dCieHue,3) +
				coeff[7]*System.Math.Pow(dCieHue,2) +
				coeff[8]*System.Math.Pow(dCieHue,1) +
				coeff[9];
			
			return dAcwHue;
		}

		/// <summary>
		/// Works in the inverse direction, using twelve equal segments 30 wide. Their constant
		/// terms (25, 40, 50, 70, …, 320, 0) are the CIE segment bounds used in
		/// ConvertCieHueToAcwHue, so segment starts round-trip: 30 maps to 40 here, and 40 maps
		/// back to 30 there.
		/// </summary>
		public static double ConvertAcwHueToCieHue(double dAcwHue)
		{
			if( ( dAcwHue < 0 )
				|| ( dAcwHue > 360.0 ) )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			else if( dAcwHue == 360.0 )
			{
				dAcwHue = 0.0;
			}

			double[/*10*/] coeff;

			// For example, 45 falls in [30, 60) with offset 15, giving 40 + 0.4·15 − 0.0081481·225
			// + 0.00019753·3375 ≈ 40 + 6 − 1.83 + 0.67 ≈ 44.83. The remaining terms are below
			// 1e-10.
			if((dAcwHue >= 0)	&&	(dAcwHue < 30))
			{
				coeff = new double[]{3.2198E-23,-4.2572E-21,2.3165E-19,-6.6509E-18,1.0682E-16,-9.239E-16,2.7778E-05,-0.005,0.625,25};
				dAcwHue -= 0;
			}
			else if((dAcwHue >= 30)	&&	(dAcwHue < 60))
			{
				coeff = new double[]{3.8572E-23,-4.9613E-21,2.6304E-19,-7.3575E-18,1.141E-16,-9.0556E-16,0.00019753,-0.0081481,0.4,40};
				dAcwHue -= 30;
			}
			else if((dAcwHue >= 60)	&&	(dAcwHue < 90))
			{
				coeff = new double[]{5.3632E-23,-6.7687E-21,3.4908E-19,-9.3424E-18,1.3387E-16,-8.8596E-16,-0.00024691,0.014815,0.44444,50};
				dAcwHue -= 60;
			}
			else if((dAcwHue >= 90)&&		(dAcwHue < 120))
			{
				coeff = new double[]{8.2427E-23,-1.1141E-20,6.2529E-19,-1.8798E-17,3.2544E-16,-3.244E-15,0.00014815,-0.0044444,0.66667,70};
				dAcwHue -= 90;
			}
			else if((dAcwHue >= 120)&&		(dAcwHue < 150))
			{
				coeff = new double[]{7.6313E-23,-1.0203E-20,5.689E-19,-1.7087E-17,2.974E-16,-2.9897E-15,-0.00022222,0.013333,0.8,90};
				dAcwHue -= 120;
			}
			else if((dAcwHue >= 150)&&		(dAcwHue < 180))
			{
				coeff = new double[]{1.8777E-22,-2.4391E-20,1.3048E-18,-3.6877E-17,5.8457E-16,-5.012E-15,0.00015873,-0.0047619,1,120};
				dAcwHue -= 150;
			}
			else if((dAcwHue >= 180)&&		(dAcwHue < 210))
			{
				coeff = new double[]{2.0963E-22,-2.6545E-20,1.3854E-18,-3.8284E-17,5.9596E-16,-5.0697E-15,2.2278E-05,0.0056809,1.1429,150};
				dAcwHue -= 180;
			}
			else if((dAcwHue >= 210)&&		(dAcwHue < 240))
			{
				coeff = new double[]{2.6976E-22,-3.5762E-20,1.9671E-18,-5.7875E-17,9.7663E-16,-9.3527E-15,-0.00064327,0.028947,1.5439,190};
				dAcwHue -= 210;
			}
			else if((dAcwHue >= 240)&&		(dAcwHue < 270))
			{
				coeff = new double[]{1.8158E-22,-2.224E-20,1.0942E-18,-2.714E-17,3.379E-16,-1.4432E-15,0.00013515,-0.011072,1.5439,245};
				dAcwHue -= 240;
			}
			else if((dAcwHue >= 270)&&		(dAcwHue < 300))
			{
				coeff = new double[]{1.4979E-22,-1.7801E-20,8.284E-19,-1.8169E-17,1.4999E-16,1.0586E-15,0.00017284,-0.0077778,1.2444,285};
				dAcwHue -= 270;
			}
			else if((dAcwHue >= 300)&&		(dAcwHue < 330))
			{
				coeff = new double[]{3.3159E-22,-4.0571E-20,1.9941E-18,-4.9415E-17,6.1441E-16,-2.6106E-15,-0.00044065,0.016182,1.2444,320};
				dAcwHue -= 300;
			}
			else if((dAcwHue >= 330)&&		(dAcwHue < 360))
			{
				coeff = new double[]{2.0617E-23,-2.9294E-21,1.7549E-19,-5.7575E-18,1.1235E-16,-1.3238E-15,3.9113E-05,-0.0083333,1.0481,0};
				dAcwHue -= 330;
			}
			else 
			{
				// As in the forward conversion, only NaN gets here, because it fails every range
				// comparison.
				throw new System.ArgumentOutOfRangeException();
			}
	
			double dCieHue =
				coeff[0]*System.Math.Pow(dAcwHue,9) +
				coeff[1]*System.Math.Pow(dAcwHue,8) +
				coeff[2]*System.Math.Pow(dAcwHue,7) +
				coeff[3]*System.Math.Pow(dAcwHue,6) +
				coeff[4]*System.Math.Pow(dAcwHue,5) +
				coeff[5]*System.Math.Pow(dAcwHue,4) +
				coeff[6]*System.Math.Pow(dAcwHue,3) +
				coeff[7]*System.Math.Pow(dAcwHue,2) +
				coeff[8]*System.Math.Pow(dAcwHue,1) +
				coeff[9];

			return dCieHue;
		}

		#endregion

		/// <summary>
		/// Builds a one-based key, so prefix "IDS_RESPONSE_NAME_" with index 2 gives
		/// "IDS_RESPONSE_NAME_3". It then reads that key from the resources tied to ColorLib's
		/// type. A new ResourceManager is created on each call. A missing key makes GetObject
		/// return null, and the cast passes that through as a null string.
		/// </summary>
		private static string GetResource(string strKeyBase, int iIndex)
		{
			string strKey = strKeyBase + (iIndex+1);

			ResourceManager resMgr = new ResourceManager(typeof(ColorLib));
			return (string)resMgr.GetObject(strKey);
		}

		/// <summary>
		/// Every other member is static, so an instance created here carries no state.
		/// </summary>
		public ColorLib() {
		}

		/// <summary>
		/// Display names indexed by the integer value of EIllumObs: eighteen entries in 2°/10°
		/// pairs per illuminant, with even indices for 2° and odd indices for 10°. The array's
		/// Length is also the upper bound that CalculateDE accepts, so a new enum value needs a
		/// matching entry here.
		/// </summary>
		protected static string[] m_eIllumObsNames =
		{
			"A/2°",
			"A/10°",
			"C/2°",
			"C/10°",
			"D50/2°",
			"D50/10°",
			"D65/2°",
			"D65/10°",
			"F2/2°",
			"F2/10°",
			"F7/2°",
			"F7/10°",
			"F11/2°",
			"F11/10°",
			"F12/2°",
			"F12/10°",
			"D75/2°",
			"D75/10°"
		};
	}
}

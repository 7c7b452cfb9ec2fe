/*
 * Turns colour measurements into screen colours and estimates the colour of overprinted ink tints.
 * For display, a ColorData, a Lab coordinate or a 31-value reflectance curve is turned into
 * mgPatchData and passed through ProfileDisplayModel to get RGB. The single-colour overloads keep
 * their results in a shared static cache keyed by input and illuminant/observer. Combined-colour
 * estimation looks up each ink well's colour, using paper for wells that are off, and runs a
 * spectral estimate when paper and every ink have reflectances, or a Lab estimate otherwise. A
 * nested NUnit fixture with a six-ink mock checks the ink-well lookup at two start locations.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using ProxyPort;
using ATSIICore;
using ATSIICore.Inks;
using ATSIICore.Profiling;
using ATSIICore.Targets;
using ATSIICore.Measurement;

using NUnit.Framework;
using AlraLio.ColorEnumerations;
using static AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorMath;

using ColorDataCollection = System.Collections.Generic.IList<ATSIICore.ColorData>;

namespace Util
{
	/// <summary>
	/// Every member outside the test fixture is static, and the protected constructor blocks direct
	/// instances while still allowing derived classes.
	/// </summary>
	public class ColorUtility
	{
        #region Display Color Access

        // Cache color converstonsions.
        static private readonly ColorCache m_colorCache = new ColorCache();

        protected ColorUtility()
		{
		}

        /// <summary>
        /// Empties the cache shared by the two single-colour overloads; the list overload and
        /// GetDisplayColors never read or fill it.
        /// </summary>
        public static void ClearColorCache()
        {
            m_colorCache.Clear();
        }

        /// <summary>
        /// True only for exactly 31 values, the count ConvertSpectralDataToMgPatchData accepts (400
        /// to 700 nm in 10 nm steps).
        /// </summary>
        public static bool HasValidReflectanceData(double[] refls)
        {
            return refls != null && refls.Length == 31;
         }

        /// <summary>
        /// Returns the display color for the given color data, using spectral data
        /// when available and LAB data otherwise.
        /// </summary>
        /// <returns>System.Drawing.Color - if no color information is available an
        /// ApplicationException is thrown.
        /// </returns>
        public static System.Drawing.Color GetDisplayColor(ColorData colorData)
        {
            if (colorData == null)
            {
                throw new ArgumentNullException();
            }

            System.Drawing.Color displayColor;

            // Prefer spectral data, fall back to LAB data.
            if (colorData.IsReflsAvailable())
            {
                // Both branches go through the cached single-colour overloads and use the
                // ColorData's own illuminant/observer.
                displayColor = GetDisplayColor(colorData.GetRefls(), colorData.GetIllumOBS());
            }
            else if (colorData.IsLabAvailable())
            {
                displayColor = GetDisplayColor(colorData.GetLab(), colorData.GetIllumOBS());
            }
            else
            {
                throw new ApplicationException("You need color information to see color.");
            }

            return displayColor;

        }


        /// <summary>
        /// Returns a single disiplay color based on LAB data.
        /// </summary>
        public static System.Drawing.Color GetDisplayColor(CIELABCOORD tLAB, EIllumObs illumObs)
		{
            // See if we already have the display color in the cache.
            if (m_colorCache.ContainsColor(tLAB, illumObs))
            {
                // A cache hit skips the mapping and the display model entirely.
                return m_colorCache.GetColor(tLAB, illumObs);
            }
            else
            {
                // The illuminant/observer is mapped before conversion, but the cache key below
                // still uses the unmapped illumObs.
                ProfilingMappingIlluminant pmi = new ProfilingMappingIlluminant();
                AItemIlluminantObserver mapIllumObs = pmi.GetMappingIlluminant(illumObs);

               // This is wrapped as a one-element array because GetDisplayColors works on batches,
               // and only element 0 of the result is used.
               mgPatchData[] simplePatch = new mgPatchData[1] { ConvertLabDataToMgPatchData(tLAB) };

                Color[] displayColor = GetDisplayColors(simplePatch, mapIllumObs);

                // Add to the cache.
                m_colorCache.AddColor(tLAB, illumObs, displayColor[0]);

                return displayColor[0];
            }
        }

        /// <summary>
        /// Returns the display color based on spectral data.
        /// </summary>
        public static System.Drawing.Color[] GetDisplayColor(List<double[]> reflsList, EIllumObs eIllumObs)
        {
            // This batch overload does no caching, returns colours in the same order as reflsList,
            // and throws if any curve does not have 31 values.
            ProfilingMappingIlluminant pmi = new ProfilingMappingIlluminant();
            AItemIlluminantObserver mapIllumObs = pmi.GetMappingIlluminant(eIllumObs);

            // Convert the refl data to proxy port wavelength data.
            mgPatchData[] spectralData = new mgPatchData[reflsList.Count];
            for (int i = 0; i < spectralData.Length; i++)
            {
                spectralData[i] = ConvertSpectralDataToMgPatchData(reflsList[i]);
            }

            // Get the RGB color.
            return GetDisplayColors(spectralData, mapIllumObs);
        }

        /// <summary>
        /// Returns a single display color based on spectral data
        /// </summary>
        public static System.Drawing.Color GetDisplayColor(double[] dRefls, EIllumObs eIllumObs)
		{
            // See if we already have the display color in the cache.
            if (m_colorCache.ContainsColor(dRefls, eIllumObs))
            {
                return m_colorCache.GetColor(dRefls, eIllumObs);
            }
            else
            {
                // Make a list of the one measurement.
                List<double[]> tempList = new List<double[]>();
                // A one-element list reuses the batch path, so spectral conversion and mapping
                // happen in one place.
                tempList.Add(dRefls);

                Color[] displayColor = GetDisplayColor(tempList, eIllumObs);

                // Add to the cache.
                m_colorCache.AddColor(dRefls, eIllumObs, displayColor[0]);

                return displayColor[0];
            }
        }
      
        /// <summary>
        /// Get the display screen colors mapped to paper and given illuminat / observer.
        /// </summary>
        public static System.Drawing.Color[] GetDisplayColors(mgPatchData[] patches, AItemIlluminantObserver obs)
        {
            mgColor[] estimatedColors;
            // The display model is disposed as soon as estimation finishes, so each call creates
            // and releases its own instance.
            using (ProfileDisplayModel pdm = new ProfileDisplayModel())
            {
                estimatedColors = pdm.EstimateDisplaySpectroColors(patches, obs.GetIlluminant(), obs.GetObserver());
            }
            Color[] bestColor = new Color[estimatedColors.Length];

            for (int index = 0; index < bestColor.Length; index++)
            {
                bestColor[index] = ConvertMgColorToColor(estimatedColors[index]);
            }
            return bestColor;
        }

        public static System.Drawing.Color ConvertMgColorToColor(mgColor mgColor)
		{
			// The casts truncate each channel, so 127.9 becomes 127; Color.FromArgb throws if a
			// channel falls outside 0 to 255, and it sets alpha to fully opaque.
			return System.Drawing.Color.FromArgb((int)mgColor.vals.RGB.R, (int)mgColor.vals.RGB.G, (int)mgColor.vals.RGB.B);
		}

        public static mgPatchData ConvertLabDataToMgPatchData(CIELABCOORD lab)
        {
            // L, a and b are copied as they are, with no range checks.
            mgPthLab aPatchLab = new mgPthLab();

            aPatchLab.L = lab.L;
            aPatchLab.a = lab.a;
            aPatchLab.b = lab.b;

            mgPatchData aPatchData = new mgPatchData();
            // The mgePdtLab type marks the patch as colorimetric (Lab) rather than spectral.
            aPatchData.type = mgPatchType.mgePdtLab;
            aPatchData.vals.Lab = aPatchLab;

            return aPatchData;
        }

        public static mgPatchData ConvertSpectralDataToMgPatchData(double[] dRefls)
        {
            if (dRefls == null)
                throw new ArgumentNullException("dRefls");

            if (dRefls.Length != 31)
                throw new ArgumentException("Invalid number of wavelengths");

            mgPatchData aPatchData = new mgPatchData();

            // A 31-point grid from 400 to 700 nm in 10 nm steps, which matches the length check
            // above.
            double[] wavelengths = { 400, 410, 420, 430, 440, 450, 460, 470, 480, 490, 500, 510, 520,
                                       530, 540, 550, 560, 570, 580, 590, 600, 610, 620, 630, 640, 650, 660, 670,
                                       680, 690, 700 };
            CMgSpectralTools.SetWavelengthes(ref aPatchData, wavelengths);

            // Proxy port uses units of 0.0 - 1.0 for reflectance.
            double[] convertedRefl = new double[dRefls.Length];
            // Inputs are treated as percentages: a stored 85.4 becomes 0.854.
            for (int x = 0; x < dRefls.Length; x++)
                convertedRefl[x] = dRefls[x] / 100;

            CMgSpectralTools.SetReflectances(ref aPatchData, convertedRefl);

            return aPatchData;
        }

        protected static ColorData[] GetColorDataForInkWellIndexes(int[] iInkWellIndexes,
            InkWellsInterface InkWells, ColorData paperColorData)
        {
            // A null index array throws here; GetCombinedColor screens out null before it calls
            // this.
            int iNumColors = iInkWellIndexes.Length;
            ColorData[] inkColors = new ColorData[iNumColors];

            for (int i = 0; i < iNumColors; i++)
            {
                // Adjust the ink well number (if necessary) for the in library ink well start location.
                // If the start location is changed then InkWellIndexes (which is 1-without regard to start loc).
                // need to be adjusted to the real location. I.e. to find the real ink well location.
                int iInkWellNumberInRealInkLoc = InkWells.GetInkWellNumberAdjustedForStartLocation(iInkWellIndexes[i]);
                // The adjustment call above sits outside this try, so its exceptions pass through
                // unchanged. Any exception from the on-check or the ink lookup is replaced by an
                // ArgumentException naming the unadjusted index.
                try
                {
                    // Make sure the ink well is on before accessing the color data.
                    if (InkWells.IsTurnOn(iInkWellNumberInRealInkLoc))
                    {
                        inkColors[i] = InkWells.GetInk(iInkWellNumberInRealInkLoc).GetInkColor();
                    }
                    else
                    {
                        // A well that is turned off contributes the paper colour, so in the mix it
                        // acts as no ink.
                        inkColors[i] = paperColorData;
                    }

                }
                catch
                {
                    throw new ArgumentException(String.Format(ResourceBundleATSIICore.GetResourceBundle().GetString("Could not get ink color for inkwell index: {0}"), iInkWellIndexes[i]));
                }
            }
            return inkColors;
        }

        /// <summary>
        /// Shared core for the two public entry points. bForDisplay only chooses between the two
        /// spectral estimators; the Lab path ignores it.
        /// </summary>
        private static ColorData GetCombinedColor(int[] iInkWellIndexes, int[] iTintPercents,
            InkWellsInterface InkWells, ColorData paperColor, EIllumObs eIllumObs, EDensityStatus eDensityStatus,
            bool bForDisplay, ECalSpaceType calSpaceType)
        {
            if (paperColor == null)
                throw (new ArgumentNullException("paperColor"));

            // Either array being null means no ink, so the paper ColorData object itself is
            // returned rather than a new one.
            if (iInkWellIndexes == null || iTintPercents == null)
                return paperColor;

            if (iInkWellIndexes.Length != iTintPercents.Length)
                throw new ArgumentException("Ink index and tint index arrays must have the same size.");

            // The spectral estimate starts enabled only if the paper has reflectances, and a
            // single ink without them switches the whole mix to Lab.
            bool bDoingReflEstimate = paperColor.IsReflsAvailable();

            ColorData[] inkColors = GetColorDataForInkWellIndexes(iInkWellIndexes, InkWells, paperColor);


            // Verify that all colors have reflectance data to use color estimation.
            if (bDoingReflEstimate)
            {
                for (int x = 0; x < inkColors.Length; x++)
                {
                    if (!inkColors[x].IsReflsAvailable())
                    {
                        bDoingReflEstimate = false;
                        break;
                    }
                }
            }

            int iNumInks = iInkWellIndexes.Length;

            if (bDoingReflEstimate)
            {
                // Three slots are allocated whatever the ink count; slots beyond iNumInks stay
                // null, and iNumInks is passed to the estimator alongside them.
                double[][] inkRefls = new double[3][];

                for (int i = 0; i < iNumInks; i++)
                {
                    inkRefls[i] = inkColors[i].GetRefls();
                }

                double[] estimatedRefls;
                if (bForDisplay)
                {
                    // Both estimators get the same inputs; display callers get
                    // EstimateReflsForBestColor, and all other callers get EstimateRefls.
                    estimatedRefls = ColorLib.EstimateReflsForBestColor(iNumInks, inkRefls, iTintPercents, paperColor.GetRefls());
                }
                else
                {
                    estimatedRefls = ColorLib.EstimateRefls(iNumInks, inkRefls, iTintPercents, paperColor.GetRefls());
                }


                // The result is tagged with the caller's illuminant/observer, density status and
                // cal space, not with those of the paper or the inks.
                return new ColorData(estimatedRefls, eIllumObs, eDensityStatus, calSpaceType);
            }
            else
            {
                CIELABCOORD[] inkLab = new CIELABCOORD[3];

                // Only ExceptionColorDataNotFound is translated, into
                // ExceptionUnsupportedIlluminantObserver; any other exception from the Lab lookups
                // or the estimate propagates as it is.
                try
                {
                    for (int i = 0; i < iNumInks; i++)
                    {
                        inkLab[i] = inkColors[i].GetLab();
                    }
                    CIELABCOORD paperLab = paperColor.GetLab();
                    CIELABCOORD estimatedLab = ColorLib.EstimateColor(iNumInks, inkLab, iTintPercents, ref paperLab);

                    return new ColorData(estimatedLab, eIllumObs, eDensityStatus, calSpaceType);

                }
                catch (ExceptionColorDataNotFound)
                {
                    // Rethrow as the exceptions should not be ColorDatNotFoundException
                    throw new ExceptionUnsupportedIlluminantObserver();
                }
            }
        }

        /// <summary>
        /// Same inputs as GetCombinedColor, but it sets bForDisplay to true so the spectral path
        /// uses the best-colour estimator; results differ only when that path runs.
        /// </summary>
        public static ColorData GetCombinedColorForBestColor(int[] iInkWellIndexes, int[] iTintPercents,
            InkWellsInterface InkWells, ColorData paperColor, EIllumObs eIllumObs, EDensityStatus eDensityStatus,
            ECalSpaceType calSpaceType)
        {
            return GetCombinedColor(iInkWellIndexes, iTintPercents, InkWells, paperColor, eIllumObs,
                eDensityStatus, true, calSpaceType);
        }

        /// <summary>
        /// Sets bForDisplay to false, so the spectral path uses ColorLib.EstimateRefls; on the Lab
        /// path it gives the same result as GetCombinedColorForBestColor.
        /// </summary>
        public static ColorData GetCombinedColor(int[] iInkWellIndexes, int[] iTintPercents,
            InkWellsInterface InkWells, ColorData paperColor, EIllumObs eIllumObs, EDensityStatus eDensityStatus,
            ECalSpaceType calSpaceType)
        {
            return GetCombinedColor(iInkWellIndexes, iTintPercents, InkWells, paperColor,
                eIllumObs, eDensityStatus, false, calSpaceType);
        }
        #endregion

        #region Unit Tests
        [NUnit.Framework.TestFixture]
        public class ColorUtilityTest
        {
            /// <summary>
            /// Fills six wells with black, cyan, magenta, yellow, orange and green reflectance
            /// curves, each placed relative to StartLocation.
            /// </summary>
            public class InkWellsMock : InkWellsInterface
            {
                public ColorData BlackColor;
                public ColorData CyanColor;
                public ColorData MagentaColor;
                public ColorData YellowColor;
                public ColorData OrangeColor;
                public ColorData GreenColor;

                public InkWellsMock()
                    : base()
                {
                    InitMockInks();
                }

                public InkWellsMock(int iStartLocation)
                    : base(iStartLocation, 6)
                {
                    InitMockInks();
                }

                protected void InitMockInks()
                {
                    // The black curve has 31 values, which satisfies the reflectance length rule
                    // the display conversion enforces.
                    BlackColor = new ColorData(new double[] {1.52,1.22,1.33,1.34,1.23,1.25,1.33,1.3,1.31,1.37 
                        ,1.39,1.39,1.36,1.35,1.34,1.31,1.28,1.29,1.3,1.31,1.32,1.35,1.39,1.43,1.47,1.54,1.61,1.69,1.77,1.87,1.99}, 
                        EIllumObs.D50_10, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08); 

                    Ink BlackMockInk = new Ink("Black", "Mock Color Library", EDensityResponse.VISUAL_RESPONSE, BlackColor, EStandardType.NONE);
                    // Ink k is stored at k + StartLocation - 1: with start location 3, black lands
                    // in well 3 and cyan in well 4.
                    FillInk(BlackMockInk, 1 + StartLocation - 1);

                    CyanColor = new ColorData(new double[] {37.56,41.52,46.34,51.92,60.07,65.6,66.9,67.31,65.96,63.74
                        ,60.63,54.67,46.71,37.76,28.63,19.68,11.95,7.47,4.93,3.54,2.95,2.57,2.44,2.41,2.63,3.29,3.96,4.2,4.1,3.6,2.74}, 
                        EIllumObs.D50_10, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);

                   Ink CyanMockInk = new Ink("Cyan", "Mock Color Library", EDensityResponse.CYAN_RESPONSE, CyanColor, EStandardType.NONE);
                   FillInk(CyanMockInk, 2 + StartLocation - 1);

                    MagentaColor = new ColorData(new double[] {27.19,23.58,23.39,24.16,24.77,23.86,21.16,17.72,14.32,11.39
                        ,9.15,6.74,4.77,3.98,3.65,2.89,2.36,1.67,5.72,23.33,44.33,61.23,74,79.38,81.06,81.85,81.82,81.53,81.12,80.9,80.83}, 
                        EIllumObs.D50_10, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);

                    Ink MagentaMockInk = new Ink("Magenta", "Mock Color Library", EDensityResponse.MAGENTA_RESPONSE, MagentaColor, EStandardType.NONE);
                    FillInk(MagentaMockInk, 3 + StartLocation - 1);

                    YellowColor = new ColorData(new double[] {13.07,7.59,5.15,3.92,3.31,3.57,4.8,5.62,6.44,13.02
                        ,29.97,53.91,74.63,80.94,83.19,84.25,84.72,85.04,85.22,85.4,85.56,85.72,85.89,86.14,86.31,86.24,85.95,85.35,84.7,84.24,83.92}, 
                        EIllumObs.D50_10, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);

                    Ink YellowMockInk = new Ink("Yellow", "Mock Color Library", EDensityResponse.YELLOW_RESPONSE, YellowColor, EStandardType.NONE);
                    FillInk(YellowMockInk, 4 + StartLocation - 1);

                    OrangeColor = new ColorData(new double[] {5.96,3.74,2.97,2.65,2.45,2.56,2.76,2.9,3.11,4.56
                        ,7.93,11.91,15.26,16.67,18.31,22.77,30.94,45.65,60.71,69.06,73.92,75.82,76.09,76.51,76.69,76.78,76.68,76.28,75.8,75.45,75.16}, 
                        EIllumObs.D50_10, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);

                    Ink OrangeMockInk = new Ink("Orange", "Mock Color Library", EDensityResponse.YELLOW_RESPONSE, OrangeColor, EStandardType.NONE);
                    FillInk(OrangeMockInk, 5 + StartLocation - 1);

                    GreenColor = new ColorData(new double[] {8.29,8.58,10.6,13.51,17.04,22.34,29.95,39.14,46.77,51.99
                        ,53.55,52.6,49.91,46.26,41.17,34.61,27.35,20.54,14.3,8.89,4.82,3.07,2.55,2.28,2.32,2.39,2.72,3.47,4.53,5.8,7.3}, 
                        EIllumObs.D50_10, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);

                    Ink GreenMockInk = new Ink("Green", "Mock Color Library", EDensityResponse.YELLOW_RESPONSE, GreenColor, EStandardType.NONE);
                    FillInk(GreenMockInk, 6 + StartLocation - 1);

                }
            }
            [TestAttribute]
            public void testGetColorDataForInkWellIndexes()
            {
                // Start location 1 is the case with no shift, where the index and the real well
                // number match.
                InkWellsMock inkWells = new InkWellsMock(1);

                // The mock paper is only returned for wells that are off, so the AreSame checks
                // below also show that wells 1 to 3 are on.
                ColorData[] colors = GetColorDataForInkWellIndexes(new int[] {1,2,3}, inkWells, new ColorDataMock(new double[0]));

                Assert.AreEqual(3, colors.Length);
                // AreSame checks reference identity, so the ink's own ColorData object must come
                // back, not an equal copy.
                Assert.AreSame(inkWells.BlackColor, colors[0]);
                Assert.AreSame(inkWells.CyanColor, colors[1]);
                Assert.AreSame(inkWells.MagentaColor, colors[2]);

                inkWells = new InkWellsMock(3);

                // With start location 3, indexes 1 to 3 must still give black, cyan and magenta,
                // which shows that the start-location adjustment undoes the offset used when
                // filling the wells.
                colors = GetColorDataForInkWellIndexes(new int[] {1,2,3}, inkWells, new ColorDataMock(new double[0]));

                Assert.AreEqual(3, colors.Length);
                Assert.AreSame(inkWells.BlackColor, colors[0]);
                Assert.AreSame(inkWells.CyanColor, colors[1]);
                Assert.AreSame(inkWells.MagentaColor, colors[2]);
            }
        }
        #endregion
    }
}

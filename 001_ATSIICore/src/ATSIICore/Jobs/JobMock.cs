using System.Collections.Generic;
using ColorBar;

using AlraLio.ColorEnumerations;

using ATSIICore.TargetTolerance;
using ATSIICore.Targets;
using ATSIICore.Inks;
using ATSIICore.Profiling;

using AlraLio.Utility.IniFile;

namespace ATSIICore.Jobs
{
    /// <summary>
    /// A single-sided test job built on one mock colour bar definition, with fixed sheet sizes, D50
    /// with density status T, and CMC delta E.
    /// </summary>
    public class JobMock : Job
	{
        /// <summary>
        /// Hides no base member; it is a fixed well count for this mock. The key tracker below is
        /// built with 32 keys, not this value.
        /// </summary>
        protected const int NUM_INKWELLS = 5;

        //Important!!!!!!!
        //If you make changes to this constructor, duplicate it in RjobMock.cs!
        //End important!

        public JobMock()
            : this( new InkWellsMock() )
        {
        }

        /// <summary>
        /// C'tor for job with one sheet and single tpatch sig
        /// </summary>
        /// <param name="inkWells">InkWells</param>
        private JobMock( InkWellsInterface inkWells)
            : base(
            /* jobID */ 0,
            /* JobName */ "JobMock",
            /* AttributeTracker */ new AttributeTrackerMock(),
            /* InkWells */ inkWells,
            /* Press */ new PressInterface.PressMock(),
            /* PrintRunLength */ 960d,
            /* Density Status */ EDensityStatus.STATUS_T,
            /* Illuminant Observer */ EIllumObs.D50_2,
            /* EDeltaECalualculationType */ EDeltaECalculation.CMC,
            /* IsSheetMeasureOnPressSelected */ false,
            /* AreProcessInkWellsLocked */ true,
            /* AreAutoLockInkWellsEnabled */ true,
            /* primary ColorBarDefinition */ new ColorBarDefinitionTeldavikMock(),
            /* secondary ColorBarDefinition */ null,
            /* pointer to InkWellsKeyStatusTracker */ new InkWellKeyStatusTracker( 32, inkWells ),
            /* pointer to target AForm representing the paper color */ TargetColor.CreatePaper( "DefaultPaper", "SomeLib", new ColorData(new double[]{35.06,62.8,91.99,104.89,105.84,102.0,97.88,95.03,92.88,91.96,91.24,90.63,90.12,89.64,88.79,88.94,
                     89.48,89.57,89.52,89.69,89.93,90.1,90.3,90.65,91.05,91.42,91.76,92.07,92.35,92.64,92.92}, EIllumObs.D50_2,EDensityStatus.STATUS_T, default(ECalSpaceType)),
                     EDensityResponse.VISUAL_RESPONSE                ),
            /* double Press Sheet Width */  2.0,
            /* double Press Sheet Height */ 1.0,
            /* double Chart Sheet Width */  2.0,
            /* double Chart Sheet Height */ 1.0,
            /* double Layout Sheet Width */  2.0,
            /* double Layout Sheet Height */ 1.0,
            /* LCH or HCL display for warm cold display */  EVerbalColorType.LCH,
            /* verabl color have maximum value */            1d,
            new PressSheet(),
            /* accumulate patch targets in a dictionary by T signature so that they can */
            /* used for sheet set creation. Keeps track of gray targets as well */
            new Dictionary<ColorBar.TPatchSignature, TargetColor>(),
            0,
            /* job picture */ new ToleranceFactor(1d),
            /* profiling target data */ null,
            /* profiling environment data */ null,
            /* profiling options data */ null,
            false,
            false,
            /* SelectedStandardType */ EStandardType.NONE,
            /*InitializeJobSheetsAndInkWells */ true,
            /* by default use input goals exactly */ true,
            /* create INI file */ new ATS2IniFile(new TestingINIFileFactory()),
            ECalSpaceType.ALRALIO08)	// Default cal space is ALRALIO08.		
		{
            // These fields are set again after the base constructor has run, so the values here
            // win over anything the base derived.
            m_densityStatus = EDensityStatus.STATUS_T;
            m_homeViewAttributeType = EAttributeType.ATTRIBUTE_DENSITY;
            m_bMinusPaper = false;

            // This replaces the "JobMock" name passed to the base, so tests see "Teldavik".
            m_strJobName = "Teldavik";

            // This must run last because it passes this as both the sheet side and the ink well
            // tracker, and it overwrites whatever wrapper the base built, so target and tolerance
            // lookups use the mock's default limits.
            m_tarTolsWrapper = new TarTolsWrapperMock(this, this);

		}
	}
}

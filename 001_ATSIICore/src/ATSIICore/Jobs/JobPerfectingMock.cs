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
    /// A two-sided (perfecting) test job. Each side gets its own ink wells, a 20-key status
    /// tracker, a paper target with empty spectral data, a target dictionary and a tolerance
    /// factor, so the two sides' state stays separate.
    /// </summary>
    public class JobPerfectingMock : JobPerfecting
	{
        //Important!!!!!!!
        //If you make changes to this constructor, duplicate it in RjobMock.cs!
        //End important!

        /// <summary>
        /// C'tor for job with one sheet and single tpatch sig
        /// </summary>
        /// <param name="inkWells">InkWells</param>
        private JobPerfectingMock( InkWellsInterface inkWellsFront, InkWellsInterface inkWellsBack)
            : base(
            /* jobID */ 0,
            /* JobName */ "JobPerfecting",
            /* AttributeTracker */ new AttributeTrackerMock(),
            /* InkWellsFront */ inkWellsFront,
            /* InkWellsBack */ inkWellsBack,
            /* Press */ new PressInterface.PressPerfectedMock(),
            /* PrintRunLength */ 600d,
            /* Density Status */ EDensityStatus.STATUS_T,
            /* Illuminant Observer */ EIllumObs.D50_2,
            /* EDeltaECalualculationType */ EDeltaECalculation.CMC,
            /* IsSheetMeasureOnPressSelected */ true,
            /* AreProcessInkWellsLocked */ true,
            /* AreAutoLockInkWellsEnabled */ false,
            /* primary ColorBarDefinition */ new ColorBarDefinitionMock(),
            /* secondary ColorBarDefinition */ new ColorBarDefinitionMock(),
            /* primary ColorBarDefinition */ new ColorBarDefinitionMock(),
            /* secondary ColorBarDefinition */ new ColorBarDefinitionMock(),
            /* primary pointer to InkWellsKeyStatusTracker */ new InkWellKeyStatusTracker( 20, inkWellsFront ),
            /* primary pointer to InkWellsKeyStatusTracker */ new InkWellKeyStatusTracker( 20, inkWellsBack ),            /* pointer to target AForm representing the paper color */ TargetColor.CreatePaper( "paper", "zenvira", new ColorData(new double[]{}, EIllumObs.D50_2,EDensityStatus.STATUS_T, default(ECalSpaceType)),EDensityResponse.VISUAL_RESPONSE), 
            /* pointer to target AForm representing the paper color */ TargetColor.CreatePaper( "paper2", "zenvira", new ColorData(new double[]{}, EIllumObs.D50_2,EDensityStatus.STATUS_T, default(ECalSpaceType)),EDensityResponse.VISUAL_RESPONSE), 
            /* double Press Sheet Width */  1,
            /* double Press Sheet Height */ 2,
            /* double Chart Sheet Width */  3,
            /* double Chart Sheet Height */ 4,
            /* double Layout Sheet Width */ 5,
            /* double Layout Sheet Height */ 6,
            /* LCH or HCL display for warm cold display */  EVerbalColorType.LAB,
            /* verabl color have maximum value */            1d,
            new PressSheet(),
            /* accumulate patch targets in a dictionary by T signature so that they can */
            /* used for sheet set creation. Keeps track of gray targets as well Front */
            new Dictionary<ColorBar.TPatchSignature, TargetColor>(),
            /* accumulate patch targets in a dictionary by T signature so that they can */
            /* used for sheet set creation. Keeps track of gray targets as well Back */
            new Dictionary<ColorBar.TPatchSignature, TargetColor>(),
            0,
            0,
            /* job picture Front */ new ToleranceFactor(1d),
            /* job picture Back */ new ToleranceFactor(1d),
            /* profiling target data */ null,
            /* profiling environment data */ null,
            /* profiling options data */ null,
            false,
            false,
            /* SelectedStandardType Front */ EStandardType.NONE,
            /* SelectedStandardType Back */ EStandardType.NONE,
            /*InitializeJobSheetsAndInkWells */ true,
            /* by default use input goals exactly */ true,
            /* create INI file */ new ATS2IniFile(new TestingINIFileFactory()),
            ECalSpaceType.ALRALIO08)	// Default cal space is ALRALIO08.	
		{
            // This replaces the "JobPerfecting" name given to the base. Density and home view are
            // left as the base set them, unlike the single-sided mocks.
            m_strJobName = "Perfect Teldavik";

            // This replaces the base's wrapper with the mock, which answers every tolerance lookup
            // with a default limit. It needs this built first because it passes the job as both
            // sheet side and tracker.
            m_tarTolsWrapper = new TarTolsWrapperMock( this, this );
		}
	}

}

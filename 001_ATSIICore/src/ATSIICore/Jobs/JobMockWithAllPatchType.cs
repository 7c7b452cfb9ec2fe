using System;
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
	/// Summary description for JobMockWithAllPatchType.
	/// </summary>
    public class JobMockWithAllPatchType : Job
	{
        /// <summary>
        /// This is six here against five in JobMock, but nothing shown reads it; the key tracker
        /// still uses 32.
        /// </summary>
        protected const int NUM_INKWELLS = 6;

        //Important!!!!!!!
        //If you make changes to this constructor, duplicate it in RjobMock.cs!
        //End important!

        public JobMockWithAllPatchType()
            : this( new InkWellsMock() )
        {
        }

        /// <summary>
        /// C'tor for job with one sheet and single tpatch sig
        /// </summary>
        /// <param name="inkWells">InkWells</param>
        private JobMockWithAllPatchType( InkWellsInterface inkWells)
            : base(
            /* jobID */ 0,
            /* JobName */ "JobMockWithAllPatchType",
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
            /* primary ColorBarDefinition */ new ColorBarDefinitionWithAllTypePatchMock(),
            /* secondary ColorBarDefinition */ new ColorBarDefinitionWithAllTypePatchMock(),
            /* pointer to InkWellsKeyStatusTracker */ new InkWellKeyStatusTracker( 32, inkWells ),
            /* pointer to target AForm representing the paper color */ null,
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
            // These run after the base constructor and override what it set. Unlike JobMock, no
            // paper target is passed to the base, so paper is null here.
            m_densityStatus = EDensityStatus.STATUS_T;
            m_homeViewAttributeType = EAttributeType.ATTRIBUTE_DENSITY;
            m_bMinusPaper = false;

            // This overrides the "JobMockWithAllPatchType" name given to the base.
            m_strJobName = "Teldavik All Patch Type";

            // This swaps in the mock wrapper so any tolerance key resolves to a default limit; it
            // needs this fully built by the base first.
            m_tarTolsWrapper = new TarTolsWrapperMock(this, this);

		}
	}
}

/*
 * Holds one job's setup as public fields: the press, sheet length, paper reflectance references,
 * front and back colorbar names and placement, per-side ink and library arrays, measurement enums
 * and delta-E weighting factors. Both constructors run Init first, which sizes the per-side arrays
 * and sets the enum and tolerance defaults; the constructors differ only in whether and how
 * Tracker is built. Equals compares most fields one by one and returns false at the first
 * difference. The ID fields, iSheetSideIDFront, iSheetSideIDBack and CalSpaceType are not part of
 * that comparison.
 */
using System;
using System.Xml.Serialization;
using ColorBar;
using ATSIICore.Profiling;
using AlraLio.ColorEnumerations;
using ATSIICore.Util;

namespace JobData
{

	public class Project
	{

		/// <summary>
		/// Starting value for both wide tolerance factors, applied in Init.
		/// </summary>
		private const double	DEFAULT_TOL_FACTOR		= 1.0;


		// Strings
        public String StrName;
        public String StrPress;
        public Double DSheetLength;
        public String StrPaperReflLibName;
        public String StrPaperReflColName;
        public String StrBackPaperReflLibName;
        public String StrBackPaperReflColName;
		public String StrColorBarFrontTop;
        public String StrColorBarFrontBottom;
        public String StrColorBarBackTop;
        public String StrColorBarBackBottom;
		/// <summary>
		/// Init sets both locations to COLORBAR_GRIPPER; the constructors do not change them
		/// afterwards.
		/// </summary>
		public ATSIICore.Jobs.EColorbarLocation
					EColorBarLocationFront;
		public ATSIICore.Jobs.EColorbarLocation
					EColorBarLocationBack;
		public double			dAlignmentOffsetMM;
		public ATSIICore.ESheetAlignment eSheetAlignment;
		public ColorBar.EAlignment
			EColorBarAlignmentFront;
		public ColorBar.EAlignment
			EColorBarAlignmentBack;

		public double			dWideToleranceFactorFront;
		public double			dWideToleranceFactorBack;

		/// <summary>
		/// Init allocates each front array with 16 entries, all null or false, and Equals compares
		/// them entry by entry, so a null entry matches only another null.
		/// </summary>
		public String [] ArrStrFrontInkColorNames;
        public String [] ArrStrFrontColorLibraryNames;
		public Boolean [] ArrSelectedForMakeOKStatusesFront;

		public String [] ArrStrBackInkColorNames;
        public String [] ArrStrBackColorLibraryNames;
		public Boolean [] ArrSelectedForMakeOKStatusesBack;

        /// <summary>
        /// Init allocates this with 18 entries, unlike the 16-entry per-side arrays.
        /// </summary>
        public String [] ArrStrTags;

		// Booleans
		public Boolean BReStateAllSheetOnOk;

		// Enums
		public EIllumObs EIllObs;
		public ATSIICore.EDeltaECalculation EDeltaECalculation;
        public EDensityStatus EDensityStatus;
		public bool BUseDensityOnlyDuringMakeReady = false;

		/// <summary>
		/// Left null by Project(true); Equals compares trackers only when both sides have one, so a
		/// null tracker on either side never makes two projects unequal.
		/// </summary>
		public ATSIICore.AttributeTracker		Tracker;

		public bool bAssumePaperBeforeFirstPatch;
		public bool bMinusPaper;
		public double dLDeltaECMC;
		public double dCDeltaECMC;
		public double dKLDeltaECIE94;
		public double dKCDeltaECIE94;
		public double dKLDeltaECIE2000;
		public double dKCDeltaECIE2000;

		public double dCompensationFactorForDotGain;

		public ATSIICore.EVerbalColorType eVerbalColor;
		public int iSheetSideIDFront;
		public int iSheetSideIDBack;
        public int iJobID;
		public int iProjectID;
		/// <summary>
		/// Starts at -1, and Equals compares it directly, so -1 only matches another -1.
		/// </summary>
		public int iProfilingTargetID = -1;
		/// <summary>
		/// In Equals, two nulls count as equal, a single null counts as unequal, and two non-null
		/// values defer to ProfilingEnvironmentItem.Equals.
		/// </summary>
		public ProfilingEnvironmentItem rProfilingEnvironment;
		public ProfilingOptionsItem rProfilingOptions;
        
	    public ECalSpaceType CalSpaceType;

        /// <summary>
        /// Init runs first so the arrays exist before the tracker is attached.
        /// </summary>
        public Project (ATSIICore.Util.PressToolGraphOptions pressToolGraphOptions)
		{
			Init();
			Tracker = new ATSIICore.AttributeTracker(pressToolGraphOptions);
		}

		/// <summary>
		/// Passing true leaves Tracker null; passing false builds graph options read through the
		/// testing INI file factory.
		/// </summary>
		public Project (bool bDoNothing)
		{
			Init();
			if(!bDoNothing)
			{
				Tracker = 
					new ATSIICore.AttributeTracker(new
					PressToolGraphOptions(
					new PressToolOptionsFromIniFile(new AlraLio.Utility.IniFile.TestingINIFileFactory())));
			}
		}

		/// <summary>
		/// Every call allocates fresh arrays, so calling it on an existing project throws away
		/// their contents along with any earlier illuminant, density and colorbar settings.
		/// </summary>
		protected void Init()
		{
			ArrStrFrontInkColorNames =  new String[16];
			ArrStrFrontColorLibraryNames =  new String[16];
			ArrSelectedForMakeOKStatusesFront =  new Boolean[16];

			ArrStrBackInkColorNames =  new String[16];
			ArrStrBackColorLibraryNames =  new String[16];
			ArrSelectedForMakeOKStatusesBack =  new Boolean[16];
			ArrStrTags =  new String[18];
			EIllObs = ATSIICore.ATSIIConstants.ILLUMOBS;
			EDensityStatus = ATSIICore.ATSIIConstants.EDENSITYSTATUS;

			EColorBarLocationFront = ATSIICore.Jobs.EColorbarLocation.COLORBAR_GRIPPER;
			EColorBarLocationBack = ATSIICore.Jobs.EColorbarLocation.COLORBAR_GRIPPER;
			dWideToleranceFactorFront = DEFAULT_TOL_FACTOR;
			dWideToleranceFactorBack = DEFAULT_TOL_FACTOR;

		}

		/// <summary>
		/// String fields use the string == operator, which compares text, so two separately built
		/// names with the same characters are equal. Double fields compared with != never match
		/// when either value is NaN.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(!(obj is Project))
			{
				return false;
			}
			if(obj == null)
			{
				return false;
			}
			// Each array is checked for equal length first, so the element loops that follow can
			// index both arrays with the same i.
			Project projectToCompare = (Project)obj;

			//must have the same amount of arrays

			if(this.ArrStrBackColorLibraryNames.Length != projectToCompare.ArrStrBackColorLibraryNames.Length)
			{
				return false;
			}

			//compare each string in the array
			for(int i = 0; i < this.ArrStrBackColorLibraryNames.Length; i++)
			{
				if(this.ArrStrBackColorLibraryNames[i] != projectToCompare.ArrStrBackColorLibraryNames[i])
				{
					return false;
				}
			}


			if(this.ArrStrBackInkColorNames.Length != projectToCompare.ArrStrBackInkColorNames.Length)
			{
				return false;
			}

			//compare each string in the array
			for(int i = 0; i < this.ArrStrBackInkColorNames.Length; i++)
			{
				if(this.ArrStrBackInkColorNames[i] != projectToCompare.ArrStrBackInkColorNames[i])
				{
					return false;
				}
			}
			if(this.ArrStrFrontColorLibraryNames.Length != projectToCompare.ArrStrFrontColorLibraryNames.Length)
			{
				return false;
			}

			//compare each string in the array
			for(int i = 0; i < this.ArrStrFrontColorLibraryNames.Length; i++)
			{
				if(this.ArrStrFrontColorLibraryNames[i] != projectToCompare.ArrStrFrontColorLibraryNames[i])
				{
					return false;
				}
			}

			if(this.ArrStrFrontInkColorNames.Length != projectToCompare.ArrStrFrontInkColorNames.Length)
			{
				return false;
			}

			//compare each string in the array
			for(int i = 0; i < this.ArrStrFrontInkColorNames.Length; i++)
			{
				if(this.ArrStrFrontInkColorNames[i] != projectToCompare.ArrStrFrontInkColorNames[i])
				{
					return false;
				}
			}

			if(this.ArrStrTags.Length != projectToCompare.ArrStrTags.Length)
			{
				return false;
			}

			//compare each string in the array
			for(int i = 0; i < this.ArrStrTags.Length; i++)
			{
				if(this.ArrStrTags[i] != projectToCompare.ArrStrTags[i])
				{
					return false;
				}
			}

			// The scalar fields from here on are compared one at a time, each returning false as
			// soon as it differs.
			if(this.bAssumePaperBeforeFirstPatch != projectToCompare.bAssumePaperBeforeFirstPatch)
			{
				return false;
			}

			if(this.bMinusPaper != projectToCompare.bMinusPaper)
			{
				return false;
			}

			if(this.BReStateAllSheetOnOk != projectToCompare.BReStateAllSheetOnOk)
			{
				return false;
			}

			if(this.BUseDensityOnlyDuringMakeReady != projectToCompare.BUseDensityOnlyDuringMakeReady)
			{
				return false;
			}

			if(this.dAlignmentOffsetMM != projectToCompare.dAlignmentOffsetMM)
			{
				return false;
			}

			if(this.dCDeltaECMC != projectToCompare.dCDeltaECMC)
			{
				return false;
			}

			if(this.dCompensationFactorForDotGain != projectToCompare.dCompensationFactorForDotGain)
			{
				return false;
			}

			if(this.dKCDeltaECIE2000 != projectToCompare.dKCDeltaECIE2000)
			{
				return false;
			}

			if(this.dKCDeltaECIE94 != projectToCompare.dKCDeltaECIE94)
			{
				return false;
			}

			if(this.dKLDeltaECIE2000 != projectToCompare.dKLDeltaECIE2000)
			{
				return false;
			}

			if(this.dKLDeltaECIE94 != projectToCompare.dKLDeltaECIE94)
			{
				return false;
			}

			if(this.dLDeltaECMC != projectToCompare.dLDeltaECMC)
			{
				return false;
			}

			if(this.DSheetLength != projectToCompare.DSheetLength)
			{
				return false;
			}


			if(this.EColorBarAlignmentBack != projectToCompare.EColorBarAlignmentBack)
			{
				return false;
			}

			if(this.EColorBarAlignmentFront != projectToCompare.EColorBarAlignmentFront)
			{
				return false;
			}

			if(this.EColorBarLocationBack != projectToCompare.EColorBarLocationBack)
			{
				return false;
			}

			if(this.EColorBarLocationFront != projectToCompare.EColorBarLocationFront)
			{
				return false;
			}

			if(this.EDeltaECalculation != projectToCompare.EDeltaECalculation)
			{
				return false;
			}

			if(this.EDensityStatus != projectToCompare.EDensityStatus)
			{
				return false;
			}

			if(this.EIllObs != projectToCompare.EIllObs)
			{
				return false;
			}

			if(this.eSheetAlignment != projectToCompare.eSheetAlignment)
			{
				return false;
			}




			if(this.eVerbalColor != projectToCompare.eVerbalColor)
			{
				return false;
			}

			if(this.StrBackPaperReflColName != projectToCompare.StrBackPaperReflColName)
			{
				return false;
			}

			if(this.StrBackPaperReflLibName != projectToCompare.StrBackPaperReflLibName)
			{
				return false;
			}

			if(this.StrColorBarBackBottom != projectToCompare.StrColorBarBackBottom)
			{
				return false;
			}

			if(this.StrColorBarBackTop != projectToCompare.StrColorBarBackTop)
			{
				return false;
			}

			if(this.StrColorBarFrontBottom != projectToCompare.StrColorBarFrontBottom)
			{
				return false;
			}

			if(this.StrColorBarFrontTop != projectToCompare.StrColorBarFrontTop)
			{
				return false;
			}

			if(this.StrName != projectToCompare.StrName)
			{
				return false;
			}

			if(this.StrPaperReflColName != projectToCompare.StrPaperReflColName)
			{
				return false;
			}

			if(this.StrPaperReflLibName != projectToCompare.StrPaperReflLibName)
			{
				return false;
			}

			if(this.StrPress != projectToCompare.StrPress)
			{
				return false;
			}

			// With one tracker null and the other set, this block is skipped and the comparison
			// goes on.
			if(this.Tracker != null && projectToCompare.Tracker != null)
			{
				if(!this.Tracker.Equals(projectToCompare.Tracker))
				{
					return false;
				}
			}

			// double.Equals, unlike the != checks above, treats NaN as equal to NaN, so two
			// projects whose factor is NaN still match here.
			if(!this.dWideToleranceFactorFront.Equals(projectToCompare.dWideToleranceFactorFront))
			{
				return false;
			}

			if(!this.dWideToleranceFactorBack.Equals(projectToCompare.dWideToleranceFactorBack))
			{
				return false;
			}

			if(this.iProfilingTargetID != projectToCompare.iProfilingTargetID)
			{
				return false;
			}

			// For example, null on this side and a set value on the other reaches the inner test
			// through the null check and returns false without calling Equals.
			if((this.rProfilingEnvironment != null || projectToCompare.rProfilingEnvironment != null))

			{
				if(this.rProfilingEnvironment == null || !this.rProfilingEnvironment.Equals(projectToCompare.rProfilingEnvironment))
				{
					return false;
				}
			}

			if((this.rProfilingOptions != null || projectToCompare.rProfilingOptions != null))
			{
				if(this.rProfilingOptions == null || !this.rProfilingOptions.Equals(projectToCompare.rProfilingOptions))
				{
					return false;
				}
			}

			// The boolean arrays are compared last, in the same length-then-element way as the
			// string arrays.
			if(this.ArrSelectedForMakeOKStatusesFront.Length != projectToCompare.ArrSelectedForMakeOKStatusesFront.Length)
			{
				return false;
			}

			for(int i = 0; i < this.ArrSelectedForMakeOKStatusesFront.Length; i++)
			{
				if(this.ArrSelectedForMakeOKStatusesFront[i] != projectToCompare.ArrSelectedForMakeOKStatusesFront[i])
				{
					return false;
				}
			}

			if(this.ArrSelectedForMakeOKStatusesBack.Length != projectToCompare.ArrSelectedForMakeOKStatusesBack.Length)
			{
				return false;
			}

			for(int i = 0; i < this.ArrSelectedForMakeOKStatusesBack.Length; i++)
			{
				if(this.ArrSelectedForMakeOKStatusesBack[i] != projectToCompare.ArrSelectedForMakeOKStatusesBack[i])
				{
					return false;
				}
			}

			// Reached only when no compared field differs.
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
	}
}

/*
 * Holds the settings and running state of a single-sided, non-perfecting print job and answers the
 * many job interfaces from them. The public constructor stores several things: color bar
 * definitions (bottom in slot 0, top in slot 1), delta E weights, density and illumination
 * settings, the paper target and the profiling items. It then builds the tolerance wrapper, the
 * sheet-state mode and the sheets model, handing each this job. Last, it subscribes to the sheets
 * model so that each added sheet passes the model's element count to the recognition scan holder.
 * Side-specific overloads other than GetPaper(bool) ignore their front flag and answer for the
 * single front side, while the back-side paper getter returns null and its setter throws. Paper is
 * kept twice, as a target color and as separate color data, and the color data is refreshed from a
 * new target only while paper updates are allowed.
 */
#region "-> using's"

using System;
using System.Collections;
using System.Collections.Generic;
using XRColorEnum = AlraLio.ColorEnumerations;
using ColorBar;
using ATSII.ContinuousMeasurement;
using ATSIICore.Targets;

#endregion

namespace ATSIICore.Jobs
{
	#region Documentation
	
	/// <summary>
	/// Base class for Job based objects
	///
	/// Inherits
	///		IJobProfileInfo
	/// Implements
	///		IDeltaEEquations,
	///		IJobColorSettings,
	///		IJobInkWellsTracker,
	///		IJobSheetLength, 
	///		IJobSheetSide,
	///		ICurrentJobSheetSide,
	///		IJobPerfectingType,
	///		IPaperRefls,
	///		IPaperHolder,
	///		IJobInfo,
	///		IJobInfoDB,
	///		IJobMeasurable,
	///		IJobPress
	/// </summary>
	#endregion

	[Serializable]
	public class Job: ATSIICore.Jobs.Profile.IJobProfileInfo,
					IJobDensityInformation,
					IDeltaEParameters,
					IJobColorSettings,
					IJobInkWellsTracker,
					IJobSheetLength,
					ATSIICore.Sheets.IJobSheetSide,
					ATSIICore.Sheets.ICurrentJobSheetSide,
					IJobPerfectingType,
					IPaperRefls,
					IPaperHolder,
					IJobInfo,
					IJobInfoDB,
					IJobMeasurable,
					IJobPress,					
					ATSIICore.Jobs.IMeasurementAlignmentDetectionSettings,
					ICapricornPaperInfo
	{
		#region Members

		/// <summary>
		/// The only sheet-side ID the base job has. GetSheetSideIDs wraps it in a one-element
		/// array, and SetSheetSideID replaces it.
		/// </summary>
		protected int m_iSheetSideIDFront;
		protected int m_iJobID;
		protected ATSIICore.Inks.InkWellsInterface _inkWells;
		protected PressInterface.Press m_press;
		/// <summary>
		/// Turns true once SetPressSheetAlignment has returned and is never cleared in this class,
		/// so it reports whether an alignment was ever applied.
		/// </summary>
		protected bool m_bPressSheetAlignmentSet;
		protected EJobPerfectingType m_jobPerfectingType;
		protected ATSIICore.Sheets.SheetStateMode m_sheetStateMode;
		protected ATSIICore.Sheets.SheetsModel m_sheetsModelVisitor;
		protected ATSIICore.TargetTolerance.TarTolsWrapper m_tarTolsWrapper;
		protected ATSIICore.TargetTolerance.ToleranceFactor m_toleranceFactor;
		protected EAttributeType m_homeViewAttributeType;
		protected string m_strProject;
		protected string m_strJobName;
		protected bool m_bMinusPaper;
		protected XRColorEnum.EDensityStatus m_densityStatus;
		protected XRColorEnum.ECalSpaceType m_calSpaceType;
		protected XRColorEnum.EIllumObs m_illumObs;
		protected EDeltaECalculation m_deltaECalculation;
		protected AttributeTracker m_attributeTracker;
		protected bool m_bUseDensityOnlyWhenOKSheetNotSet;
		protected bool m_bReStateAllSheetOnOK;
		protected InkWellKeyStatusTracker m_inkWellKeyStatusTracker;
		/// <summary>
		/// Starts as a clone of the paper target's color data. SetPaperColorDataFromBeforeColorBar
		/// or SetPaperReflsFromPaperMeasurement can later replace it, so it can differ from the
		/// data in m_paper.
		/// </summary>
		protected ColorData m_paperColorData;
		/// <summary>
		/// Stored as the reference passed in. SetPaper replaces it even when paper updates are
		/// blocked.
		/// </summary>
		protected TargetColor m_paper;
		protected bool m_bUsePaperBeforeFirstPatch;
		protected bool m_bPaperPatchExistsInColorBar;
		protected double m_dLDeltaECMC;
		protected double m_dCDeltaECMC;
		protected double m_dLDeltaECIE94;
		protected double m_dCDeltaECIE94;
		protected double m_dLDeltaECIE2000;
		protected double m_dCDeltaECIE2000;
		protected double m_dCompensationFactorForDotGain;
		protected JobSideValidPrintContrast m_validPrintContrast;
		protected ATSIICore.TargetTolerance.TarTolFactory m_tarTolFactory;
		/// <summary>
		/// Untyped list filled only through AddJobNote; GetJobNotes copies it into a typed array.
		/// </summary>
		protected ArrayList m_alJobNotes;
		/// <summary>
		/// Stored as the dictionary the caller passed, so later changes the caller makes to it show
		/// through GetTargetColorMap and GetTargetColors.
		/// </summary>
		protected Dictionary<TPatchSignature, TargetColor> m_hashTargetColors;
		private bool m_bXYManualTrackingEnabled;
		protected ATSIICore.Profiling.ProfilingTargetItem m_rProfilingTargetItem;
		protected ATSIICore.Profiling.ProfilingEnvironmentItem m_rProfilingEnvironmentItem;
		protected ATSIICore.Profiling.ProfilingOptionsItem m_rProfilingOptionsItem;
		/// <summary>
		/// Readonly, so DensityOnlyJob is fixed for the life of the object.
		/// </summary>
		private readonly bool m_bIsDensityJob;
		private bool m_bIsPolarizedJob;
		private EStandardType m_jobStandardType;
		/// <summary>
		/// Consulted only by SetPaperColorDataFromBeforeColorBar; other paper setters ignore it.
		/// </summary>
		private bool m_bIsPaperUpdateAllowed;
		private bool m_bVerifyColorbarAlignmentProductionMode;
		private bool m_bVerifyColorbarAlignmentMakeReadyMode;
		private readonly RecognitionScanHolder recognitionScanHolder;
		private ATSIICore.CapricornPaperInfo.TCapricornPaperInfo m_capricornPaperInfo;
		/// <summary>
		/// Tells a stored paper info apart from the default value the constructor places in
		/// m_capricornPaperInfo.
		/// </summary>
		private bool m_isCapricornPaperInfoSet;
		/// <summary>
		/// Two fixed slots, where index 0 is the bottom bar and index 1 the top, and either may be
		/// null. SetColorBarDefinitions copies into this array rather than replacing it, so the
		/// array object stays the same for the job's lifetime.
		/// </summary>
		protected ColorBarDefinition[] m_colorBarDefinitions = new ColorBarDefinition[2];
		protected PressSheet m_pressSheet = new PressSheet();
		protected EColorbarLocation m_eFrontColorBarLocation = EColorbarLocation.COLORBAR_GRIPPER;
		protected EVerbalColorType m_eVerbalColorType = EVerbalColorType.LCH;

		#endregion Members

		#region Constructors

		/// <summary>
		/// paper must not be null, because its ColorData is cloned below. The tolerance wrapper,
		/// sheet-state mode and sheets model receive this job while construction is still running,
		/// before fields such as m_paper, the delta E weights and m_validPrintContrast are
		/// assigned.
		/// </summary>
		public Job(int							iJobID,
				   string						strProject,
				   AttributeTracker				attributeTracker,
				   ATSIICore.Inks.InkWellsInterface		inkWells,
				   PressInterface.Press			press,
				   double						dSheetLength, 
				   XRColorEnum.EDensityStatus	densityStatus,
				   XRColorEnum.EIllumObs		illumObs,				
				   EDeltaECalculation			deltaECalculation,
				   bool							bUseDensityOnlyWhenOkSheetNotSet,
				   bool							bReStateAllSheetOnOK,
				   bool							bMinusPaper,
				   ColorBarDefinition			colorBarDefinitionBottom,
				   ColorBarDefinition			colorBarDefinitionTop,
				   InkWellKeyStatusTracker		inkWellKeyStatusTracker,
				   TargetColor					paper,
				   double						dLDeltaECMC,
				   double						dCDeltaECMC,
				   double						dLDeltaECIE94,
				   double						dCDeltaECIE94,
				   double						dLDeltaECIE2000,
				   double						dCDeltaECIE2000,
				   EVerbalColorType				verbalColorType,
				   double						dCompensationFactorForDotGain,
				   PressSheet					pressSheet,
				   Dictionary<TPatchSignature, 
				   TargetColor>					hashTargetColors,
				   int							iSheetSideID,
				   ATSIICore.TargetTolerance.ToleranceFactor   toleranceFactor,
				   ATSIICore.Profiling.ProfilingTargetItem profilingTargetItem,
				   ATSIICore.Profiling.ProfilingEnvironmentItem profilingEnvironmentItem,
				   ATSIICore.Profiling.ProfilingOptionsItem profilingOptionsItem,
				   bool               bIsDensityJob,
                   bool               bIsPolarizedJob,
				    EStandardType				jobStandardType,
				   bool verifyColorbarAlignmetInProductionMode,
				   bool verifyColorbarAlignmetInMakeReadyMode,
				   ATS2IniFile ats2INIFile,
				   XRColorEnum.ECalSpaceType calSpaceType)
		{
			m_iJobID					= iJobID;
			// The base job is never perfected, and SetPerfectingType is empty here, so this stays
			// ENotPerfected unless a derived class changes it.
			m_jobPerfectingType			= EJobPerfectingType.ENotPerfected;
			_inkWells					= inkWells;
			m_colorBarDefinitions[0]	= colorBarDefinitionBottom;
			m_colorBarDefinitions[1]	= colorBarDefinitionTop;
			m_press						= press;
			// Sheet length is stored as the press sheet width, so the passed sheet is taken first
			// and the length written into it. A null sheet takes no length, and every later sheet
			// length or alignment call throws.
			m_pressSheet					= pressSheet;
			if(m_pressSheet != null)
				InitializeSheetLength(dSheetLength);
			m_densityStatus             = densityStatus;
			m_calSpaceType				= calSpaceType;
			m_illumObs                  = illumObs;
			m_deltaECalculation         = deltaECalculation;
			m_attributeTracker          = attributeTracker;
			m_bUseDensityOnlyWhenOKSheetNotSet = bUseDensityOnlyWhenOkSheetNotSet;
			m_bReStateAllSheetOnOK      = bReStateAllSheetOnOK;
			m_bMinusPaper				= bMinusPaper;			
			// The job keeps the clone, not the paper target's own ColorData object; m_paper below
			// keeps the original target reference.
			m_paperColorData            = (ColorData)paper.ColorData.Clone();
			m_strProject				= strProject;				
			m_inkWellKeyStatusTracker   = inkWellKeyStatusTracker;
			
			m_toleranceFactor           = toleranceFactor;
			
			m_tarTolFactory = new ATSIICore.TargetTolerance.TarTolFactory(toleranceFactor, null, new ATSIICore.TargetTolerance.RetargetContext());
			// SetTarTolsWrapper rejects null. The job is passed as both the first and the third
			// argument.
			SetTarTolsWrapper(new ATSIICore.TargetTolerance.TarTolsWrapper(this, m_tarTolFactory, this));

			m_sheetStateMode    = new ATSIICore.Sheets.SheetStateMode(this);
            // Besides this job, the sheets model gets a continuous-measurement state built from
            // the INI file; its sheet-added event is wired at the end of this constructor.
            m_sheetsModelVisitor = new ATSIICore.Sheets.SheetsModel((ATSIICore.Sheets.IJobSheetSide)this,
															   ATSII.ContinuousMeasurement.CMModeStateFactory.CreateCMModeState(ats2INIFile));
			m_paper					= paper;
			m_bUsePaperBeforeFirstPatch = false;
			m_alJobNotes			= new ArrayList();
			m_bPaperPatchExistsInColorBar	= false;
			m_dLDeltaECMC					= dLDeltaECMC;
			m_dCDeltaECMC					= dCDeltaECMC;
			m_dLDeltaECIE94					= dLDeltaECIE94;
			m_dCDeltaECIE94					= dCDeltaECIE94;
			m_dLDeltaECIE2000				= dLDeltaECIE2000;
			m_dCDeltaECIE2000				= dCDeltaECIE2000;
			m_dCompensationFactorForDotGain	= dCompensationFactorForDotGain;
			m_eVerbalColorType				= verbalColorType;
			m_hashTargetColors				= hashTargetColors;
			m_iSheetSideIDFront				= iSheetSideID;
			// Built from the same two-slot array. Afterwards, the color bar setters update it
			// together with the array.
			m_validPrintContrast			= new JobSideValidPrintContrast(m_colorBarDefinitions);
			m_rProfilingTargetItem			= profilingTargetItem;
			m_rProfilingEnvironmentItem		= profilingEnvironmentItem;
			m_rProfilingOptionsItem			= profilingOptionsItem;

			m_bXYManualTrackingEnabled		= false;

			m_bIsDensityJob					= bIsDensityJob;
            m_bIsPolarizedJob               = bIsPolarizedJob;

			m_jobStandardType				= jobStandardType;

			// Paper color updates start enabled; any caller can switch them off through
			// SetIsPaperUpdateAllowed.
			m_bIsPaperUpdateAllowed			= true;

			m_bVerifyColorbarAlignmentProductionMode = verifyColorbarAlignmetInProductionMode;
			m_bVerifyColorbarAlignmentMakeReadyMode = verifyColorbarAlignmetInMakeReadyMode;
			
			// Created before the event subscription below, so OnSheetAdded never meets a null
			// holder.
			recognitionScanHolder = new RecognitionScanHolder();

			// With the flag false, GetCapricornPaperInfoHolder returns an empty holder until
			// SetCapricornPaperInfo is called.
			m_capricornPaperInfo = default(ATSIICore.CapricornPaperInfo.TCapricornPaperInfo);
			m_isCapricornPaperInfoSet = false;
			
			// Subscribed last, after every field the handler uses has been assigned.
			m_sheetsModelVisitor.eSheetsModelBroadcastSheetAddedDelegate += OnSheetAdded;
		}


        /// <summary>
        /// Protected constructor for testing purposes.
        /// Do not use in general.
        /// </summary>
        protected Job()
        {  
        }
		#endregion Constructors

		#region IJobBase implementation
		public virtual JobSideValidPrintContrast GetValidPrintContrast()
		{
			return m_validPrintContrast;
		}

		#region IProfileInformation Members

		virtual public ATSIICore.Profiling.ProfilingTargetItem ProfilingTarget
		{
			get
			{
				return m_rProfilingTargetItem;
			}
			set
			{
				m_rProfilingTargetItem = value;
			}
		}

		public ATSIICore.Profiling.ProfilingEnvironmentItem ProfilingEnvironment
		{
			get
			{
				return m_rProfilingEnvironmentItem;
			}
			set
			{
				m_rProfilingEnvironmentItem = value;
			}
		}

		public ATSIICore.Profiling.ProfilingOptionsItem ProfilingOptions
		{
			get
			{
				return m_rProfilingOptionsItem;
			}
			set
			{
				m_rProfilingOptionsItem = value;
			}
		}

		#endregion

		#region IJobDensityInformation
		public virtual bool GetXYManualEnabled()
		{
			return m_bXYManualTrackingEnabled;
		}

		virtual public EStandardType CurrentSideStandardType
		{
			get
			{
				return m_jobStandardType;
			}
			set
			{
				m_jobStandardType = value;
			}
		}
		
        public virtual XRColorEnum.EDensityStatus GetDensityStatus()
		{
			return m_densityStatus;
		}
		
        public virtual XRColorEnum.EIllumObs GetIllumOBS()
		{
			return m_illumObs;
		}

		public virtual XRColorEnum.ECalSpaceType GetCalibrationSpaceType()
		{
			return m_calSpaceType;
		}
		#endregion IJobDensityInformation
		
		#region IDeltaEEquations Members
		public virtual EDeltaECalculation GetDefaultDeltaECalculation()
		{
			return m_deltaECalculation;
		}
		#endregion IDeltaEEquations Members
		
		#region IJobSheetLength Members
		/// <summary>
		/// Non-virtual entry used by the constructor that forwards to the virtual SetSheetLength. A
		/// derived override therefore runs before the derived constructor body has executed.
		/// </summary>
		public void InitializeSheetLength(double sheetLength)
		{
			SetSheetLength(sheetLength);
		}
		
		public virtual void SetSheetLength(double dSheetLength)
		{
			GetPressSheet().SetSheetWidth(dSheetLength);
		}

		public double GetSheetLength()
		{
			// Reads back the width that SetSheetLength wrote. An override of GetPressSheet changes
			// which sheet both methods use.
			return GetPressSheet().GetSheetWidth();
		}
		#endregion

		#region IPaperRefls Members
        public virtual ColorData GetPaperColorData()
		{
			return m_paperColorData;
		}

		///<summary>
		///Returns Paper ColorData</summary>
		///<remarks>
		///This method is not implemented in perfecting jobs because its broken concept there.
		///In perfecting the paper colorata should not be retreived by side (there is no such thing) 
		///but rather by localtion. ror now, till refactored dto using location, this method just returns 
		///the general paper color data, regardless of the the bFront parameter.
		///</remarks>		
        public virtual ColorData GetPaperColorData(bool bFront)
		{
			return m_paperColorData;
		}
		public virtual void SetIsPaperUpdateAllowed(bool bIsPaperUpdateAllowed)
		{
			m_bIsPaperUpdateAllowed = bIsPaperUpdateAllowed;
		}
		protected bool IsPaperUpdateAllowed()
		{
			return m_bIsPaperUpdateAllowed;
		}

		public virtual void SetPaperColorDataFromBeforeColorBar(ColorData paperColorData)
		{
			// inherited Job objects contained in m_JobSide can be set to false, so do not allow update of paper.
			if( !IsPaperUpdateAllowed())
				return;

			// The clone is stored, not the caller's object.
			m_paperColorData = (ColorData)(paperColorData.Clone());
		}

		public bool UsePaperBeforeFirstPatch()
		{
			return m_bUsePaperBeforeFirstPatch;
		}

		public void SetUsePaperBeforeFirstPatch(bool bUsePaperBeforeFirstPatch)
		{
			m_bUsePaperBeforeFirstPatch = bUsePaperBeforeFirstPatch;
		}
		#endregion IPaperRefls Members
		
		#region IPaperHolder Members

		/// <summary>
		/// Get paper, regardles of being a perfecting job or not.
		/// </summary>
		/// <param name="bFront">Switched by the side of the job Front/Back</param>
		/// <returns></returns>
		public virtual TargetColor GetPaper(bool bFront)
		{
			// Front resolves to m_paper through GetPaperFront. Back resolves to GetPaperBack,
			// which returns null in this class.
			if(bFront)
				return GetPaperFront();
			else
				return GetPaperBack();
		}
		
		public virtual TargetColor GetPaperFront()
		{
			return GetPaper();
		}

		public virtual TargetColor GetPaper()
		{
			return m_paper;
		}

		public virtual TargetColor GetPaperBack()
		{
			return null;
		}
		
		public virtual void SetPaper(TargetColor tcPaper)
		{
			m_paper = tcPaper;
			// m_paper is replaced in every case, but the color data goes through the
			// allowed-update check. For example, after SetIsPaperUpdateAllowed(false),
			// SetPaper(newTarget) makes GetPaper return newTarget while GetPaperColorData still
			// returns the old data. tcPaper must not be null.
			SetPaperColorDataFromBeforeColorBar((ColorData)tcPaper.ColorData.Clone());
		}
		
		public virtual void SetPaperBack(TargetColor tcPaper)
		{
			throw new ApplicationException("Cannot Set the the Back/Bottom Paper target color for a non-perfecting job.");
		}

		public virtual ATSIICore.CapricornPaperInfo.TCapricornPaperInfo GetCapricornPaperInfo()
		{
			return this.m_capricornPaperInfo;
		}

		public virtual ATSIICore.CapricornPaperInfo.ICapricornPaperInfoHolder GetCapricornPaperInfoHolder(bool bFront)
		{
			// bFront is not used. Each call builds a new holder, from the stored info once one is
			// set and empty otherwise.
			if (m_isCapricornPaperInfoSet)
			{
				return new ATSIICore.CapricornPaperInfo.CapricornPaperInfoHolder(this.m_capricornPaperInfo); 
			}
			else
			{
				//returns an empty/null paper info object; 
				return new ATSIICore.CapricornPaperInfo.CapricornPaperInfoHolder();
			}
			
		}
		#endregion
		#region IPaperRefls Members
		public virtual void SetPaperReflsFromPaperMeasurement(double[] paperRefls)
		{
			// create a new paper color data object with a measurement wizard measurement;
			m_paperColorData = new ColorData(paperRefls, GetIllumOBS(), GetDensityStatus(), GetCalibrationSpaceType());
		}

		public virtual void SetCapricornPaperInfo(ATSIICore.CapricornPaperInfo.TCapricornPaperInfo paperInfo)
		{
			// The single-argument form stores the info as front-side.
			this.SetCapricornPaperInfo(true, paperInfo);
		}


		public virtual void SetCapricornPaperInfo(bool isFront, ATSIICore.CapricornPaperInfo.TCapricornPaperInfo paperInfo)
		{
			// isFront is not used, so one value serves both sides; once set, the flag stays true.
			this.m_isCapricornPaperInfoSet = true; 
			this.m_capricornPaperInfo = paperInfo; 
		}

		public virtual bool IsCapricornPaperInfoAvailable()
		{
			return this.m_isCapricornPaperInfoSet;
		}
		public virtual bool IsCapricornPaperInfoAvailable(bool bFront)
		{
			return this.m_isCapricornPaperInfoSet;
		}
		#endregion IPaperRefls Members

		#region IJobPerfectingType Members
		public virtual bool IsSheetFront()
		{
			return true;
		}
		
		/// <summary>
		/// The base job has no back side, so toggling does nothing and IsSheetFront keeps returning
		/// true.
		/// </summary>
		public virtual void ToggleSheetFrontBack()
		{
		}

		public virtual bool IsPerfecting()
		{
			return false;
		}

		public virtual PressInterface.Press Press
		{
			set
			{
				m_press = value;
			}
			get
			{
				return m_press;
			}
		}
		#endregion IJobPerfectingType

		
		#region IJobSheetSide Members		
		public virtual ATSIICore.TargetTolerance.IWideToleranceFactor GetWideToleranceFactor()
		{
			return m_toleranceFactor;
		}

		public virtual ATSIICore.TargetTolerance.IWideToleranceMode GetWideToleranceMode()
		{
			return m_toleranceFactor;
		}
		#endregion

		#region IJobInfo Members
		///<summary>Return a reference to the job notes</summary>
		///<returns>Job Notes Reference</returns>
		///<remarks>
		///NOT SERIALIZED
		///Should only be used to add, delete, and analyse notes, because.... 
		///modifications to the array have to be reflected in some form or fashion in the
		///ColorBarDefinition objects.  Eventually, the ColorBarDefinition objects will call out
		///to the jobNote object.  The design is questionable...
		///</remarks>
		///<exception>None Thrown</exception>
		public virtual ATSIICore.Notes.Note[] GetJobNotes()
		{
			// Each call returns a new typed array, so adding or removing entries in it leaves the
			// job's list unchanged, while the Note objects themselves are shared. An empty list
			// gives an empty array.
			ATSIICore.Notes.Note[] returnArray = new ATSIICore.Notes.Note[m_alJobNotes.Count];
			for(int i = 0; i < returnArray.Length; i++)
				returnArray[i] = (ATSIICore.Notes.Note) m_alJobNotes[i];

			return returnArray;
		}

		public virtual void AddJobNote(ATSIICore.Notes.Note note)
		{
			m_alJobNotes.Add(note);
		}

		public void RemoveJobNote(ATSIICore.Notes.Note note)
		{
			// ArrayList.Remove matches with Equals and drops only the first match; a note that is
			// not in the list is ignored.
			m_alJobNotes.Remove(note);
		}

		public virtual void SetPressSheetAlignment(ESheetAlignment sheetAlign, double dAlignOffsetMM)
		{
			// The flag is set only after the press sheet call returns, so if that call throws, the
			// job still reports alignment as unset.
			GetPressSheet().SetPressSheetAlignment(sheetAlign, dAlignOffsetMM);
			m_bPressSheetAlignmentSet = true;
		}

		public bool IsPressSheetAlignmentSet()
		{
			return m_bPressSheetAlignmentSet;
		}
		
		public EColorbarLocation GetFrontSideColorBarLocation()
		{
			return m_eFrontColorBarLocation;
		}

		public void SetFrontSideColorBarLocation(EColorbarLocation cbLocation)
		{
			m_eFrontColorBarLocation = cbLocation;
		}

		public string GetPaperColorLibraryName()
		{
			// Reads through the virtual GetPaper, so an override changes the source; a null paper
			// target throws here and in GetPaperColorColorName.
			return GetPaper().ColorGroupName;
		}

		public string GetPaperColorColorName()
		{
			return GetPaper().ColorName;
		}

		public virtual string GetJobName()
		{
			return m_strJobName;
		}

		public void SetJobName(string strJobName)
		{
			this.m_strJobName = strJobName;
		}

		public virtual bool DoesPaperPatchExistInColorBars()
		{
			return m_bPaperPatchExistsInColorBar;
		}

		public virtual bool DoesSolidPatchExistInColorBars()
		{
			// Only the bottom definition in slot 0 is checked, and it must be non-null. A solid
			// patch that exists only in the top bar gives false.
			return ((ColorBarDefinition[])GetColorBarDefinitions())[0].IsSolidPatchPresent();
		}
		
		public virtual void SetPaperPatchExistsInColorBars(bool bPaperPatchExists)
		{
			m_bPaperPatchExistsInColorBar = bPaperPatchExists;
		}

		public bool UsingMinusPaper()
		{
			return m_bMinusPaper;
		}
		#endregion IJobInfo Members
		#region IJobInfoDB Members
		
		public string Project
		{
			get
			{
				return m_strProject;
			}
			set
			{
				m_strProject = value;
			}
		}

		public virtual string GetProjectName()
		{
			return this.Project;
		}
		#endregion IJobInfoDB
		#region IJobPerfectingType Members
		
		public virtual void SetPerfectingType()
		{
		}
		#endregion IJobPerfectingType Members
		
		#region IJobInkWellsTracker Members
		public virtual SortedList GetAllTurnedOnInkWellsAndUniqueNames()
		{
			// Delegates to whichever ink wells object is current, which SetInkWellsInterface can
			// swap.
			return _inkWells.GetAllTurnedOnInkWellsAndUniqueNames();
		}

		public virtual InkWellKeyStatusTracker GetInkWellKeyStatusTracker(bool bIsFront)
		{
			return m_inkWellKeyStatusTracker;
		}
		#endregion IJobInkWellsTracker Members
		#region IJobColorSettings Members
		virtual public EColorbarLocation GetColorbarLocation()
		{
			return GetFrontSideColorBarLocation();
		}
		
		virtual public EColorbarLocation GetColorbarLocation(bool bFront)
		{
			return GetFrontSideColorBarLocation();
		}

		virtual public Dictionary<TPatchSignature, TargetColor> GetTargetColorMap()
		{
			return m_hashTargetColors;
		}

		public virtual TargetColor[] GetTargetColors()
		{
			// Copies the values into a new array in the dictionary's enumeration order; an empty
			// map gives an empty array.
			TargetColor[] tcReturnArray = new TargetColor[m_hashTargetColors.Values.Count];
			m_hashTargetColors.Values.CopyTo(tcReturnArray, 0);
			return tcReturnArray;
		}
		#endregion IJobColorSettings
		#region IJobBase Members
		public virtual uint GetNumberOfColorbars()
		{
			//Start by assuming that there is already a colorbar
			uint uiNumColorbars = 1;

			//if there is a color bar on the second tier, then there are 2 tiers.
			if(GetColorBarDefinition(1) != null)
				uiNumColorbars++;

			return uiNumColorbars;
		}
		#endregion IJobBase Members
		#region IJobPerfectingType Members

		public EJobPerfectingType GetJobPerfectingType()
		{
			return m_jobPerfectingType;
		}
		#endregion IJobPerfectingType Members
		#region IJobSheetSide Members
		public virtual ATSIICore.TargetTolerance.TarTolsWrapper GetTarTolsWrapper()
		{
			return m_tarTolsWrapper;
		}
		
		public void SetTarTolsWrapper(ATSIICore.TargetTolerance.TarTolsWrapper ttWrapper)
		{
			if(ttWrapper == null)
				throw new ArgumentNullException("ttWrapper");
			m_tarTolsWrapper = ttWrapper;
		}
		
		public virtual PressSheet GetPressSheet()
		{
			return m_pressSheet;
		}
		
		public virtual void SetSheetToFront()
		{
		}
		
		public virtual void SetSheetToBack()
		{
		}
		#endregion
		#region ColorBarDefinitions Methods
		#region IJobSheetSide Members
		public virtual ColorBarDefinition GetColorBarDefinition(uint uiIndex)
		{
			// Valid indices are 0 and 1, and any other index throws IndexOutOfRangeException. An
			// empty slot returns null.
			if(m_colorBarDefinitions[uiIndex] != null)
				return m_colorBarDefinitions[uiIndex];
			else
				return null;
		}
		public virtual ColorBarDefinition[] GetColorBarDefinitions()
		{
			// Returns the live array, not a copy. Writing into it skips the print contrast update
			// that SetColorBarDefinition and SetColorBarDefinitions perform.
			return m_colorBarDefinitions;
		}
		
		public virtual ColorBarDefinition[] GetColorBarDefinitions(bool bIsFront)
		{
			return GetColorBarDefinitions();
		}
		
		public virtual ColorBarDefinition[] GetAllColorBarDefinitions()
		{
			return GetColorBarDefinitions();
		}
		
		public virtual void SetColorBarDefinition(uint uiIndex, ColorBarDefinition cbd)
		{
			// The array slot and the print contrast object are updated together, so contrast
			// checks follow the bar set for that index; an index above 1 throws before either is
			// changed.
			m_colorBarDefinitions[uiIndex] = cbd;
			m_validPrintContrast.SetColorBarDefinition(uiIndex, cbd);
		}
		protected static void SetColorBarDefinitions(ColorBarDefinition[] current, ColorBarDefinition[] update)
		{
			// A null current array leaves nothing to do, and the lengths must match exactly. A
			// two-element update copies into the two-slot array, while a one- or three-element
			// update throws ArgumentException before any slot changes. Copying element by element
			// keeps the same array object, so references from GetColorBarDefinitions stay valid.
			if(current != null)
			{
				if(current.Length != update.Length)
					throw new ArgumentException("Invalid cbd update length");

				for(int iLoop = 0; iLoop < update.Length; iLoop++)
					current[iLoop] = update[iLoop];
			}
		}

		public virtual void SetColorBarDefinitions(ColorBarDefinition[] cbds)
		{
			SetColorBarDefinitions(m_colorBarDefinitions, cbds);
			// The contrast object receives the whole array after the copy, so it sees the new
			// definitions.
			m_validPrintContrast.SetColorBarDefinitions(m_colorBarDefinitions);
		}

		#endregion
		public bool IsTwoTieredColorBar()
		{
			// Unlike GetNumberOfColorbars, which counts slot 0 unchecked, this requires both slots
			// to be set.
			if(GetColorBarDefinition(0) != null &&
			   GetColorBarDefinition(1) != null)
				return true;

			return false;
		}
		#endregion
		#region IJobInfo Members
		public EAttributeType HomeViewAttributeType
		{
			get
			{
				// Nothing in this class assigns the backing field, so this returns the enum's
				// default value unless a derived class sets it.
				return m_homeViewAttributeType;
			}
		}
		#endregion
		#region IJobColorSettings Members
		virtual public ATSIICore.Sheets.SheetsModel GetSheetsModelVisitor()
		{
			return m_sheetsModelVisitor;
		}
		
		public AttributeTracker GetAttributeTracker()
		{
			return m_attributeTracker;
		}

		public bool UseDensityOnlyWhenOKSheetNotSet()
		{
			return m_bUseDensityOnlyWhenOKSheetNotSet;
		}

		public bool ReStateAllSheetOnOK()
		{
			return m_bReStateAllSheetOnOK;
		}

		public EVerbalColorType GetVerbalColorType()
		{
			return m_eVerbalColorType;
		}
		#region IDeltaEParameters Members
		
        public double GetLDeltaECMC()
		{
			return m_dLDeltaECMC;
		}
		
        public double GetCDeltaECMC()
		{
			return m_dCDeltaECMC;
		}

		
        public double GetLDeltaECIE94()
		{
			return m_dLDeltaECIE94;
		}

		
        public double GetCDeltaECIE94()
		{
			return m_dCDeltaECIE94;
		}

		
        public double GetLDeltaECIE2000()
		{
			return m_dLDeltaECIE2000;
		}

		
        public double GetCDeltaECIE2000()
		{
			return m_dCDeltaECIE2000;
		}
		#endregion IDeltaEParameters Members
		
		public double GetCompensationFactorForDotGain()
		{
			return m_dCompensationFactorForDotGain;
		}

		public virtual int[] GetSheetSideIDs()
		{
			// One ID only, because the base job has just the front side.
			return new int[]{m_iSheetSideIDFront};
		}

		virtual public EStandardType[] GetSheetSideStandardTypes()
		{
			// A single-element array matching GetSheetSideIDs, read through the virtual
			// CurrentSideStandardType.
			return new EStandardType[]{CurrentSideStandardType};
		}
		#endregion IJobColorSettings

		public virtual bool DensityOnlyJob
		{
			get
			{
				return m_bIsDensityJob;
			}
		}

	    public bool IsPolarized 
	    {
            set
            {
                m_bIsPolarizedJob = value;
            }
	        get
	        {
	            return m_bIsPolarizedJob;
	        }
	    }
		#endregion

		#region IJobInfoDB Members
		public virtual void SetSheetSideID(int iSheetSideID)
		{
			m_iSheetSideIDFront = iSheetSideID;
		}
		
		public virtual int JobID
		{
            set
            {
                m_iJobID = value;
            }

			get
			{
                return m_iJobID;
			}
		}

        public int GetJobID()
		{
			return this.JobID;
		}

		#endregion IJobInfoDB

		#region ICurrentJobSheetSide Members
        
		public virtual void SetCurrentMode(ATSIICore.Sheets.ESheetState sheetState)
		{
			// Delegates to the SheetStateMode built in the constructor with this job.
			m_sheetStateMode.SetCurrentMode(sheetState);
		}
		
		public virtual ATSIICore.Sheets.ESheetState GetCurrentMode()
		{
			return m_sheetStateMode.GetCurrentMode();
		}

		#region Measurement Control stuff

		public virtual ATSIICore.Sheets.SheetStateMode GetSheetStateMode()
		{
			return m_sheetStateMode;
		}

		public virtual bool IsJobMeasurable()
		{
			// The job is measurable once at least one ink is in use. It goes through the virtual
			// GetInkWellsInterface, so an override or a swapped ink wells object changes the
			// result.
			if(GetInkWellsInterface().GetNumberOfUsedInks()>0)
				return true;

			return false; 
		}

		public bool IsProfileMeasurable()
		{
			// Only a profiling target item is required; the environment and options items are not
			// checked.
			if(ProfilingTarget == null)
				return false; 
			else
				return true;
		}

		public virtual ATSIICore.Inks.InkWellsInterface GetInkWellsInterface()
		{
			return _inkWells;
		}

    	public virtual void SetInkWellsInterface(ATSIICore.Inks.InkWellsInterface newInkWells)
		{
			_inkWells = newInkWells;
		}
		
		public virtual InkWellKeyStatusTracker GetInkWellKeyStatusTracker()
		{			
			return m_inkWellKeyStatusTracker;	
		}

		#endregion

		#endregion ICurrentJobSheetSide Members

		public virtual void SetXYManualEnabled(bool bEnabled)
		{
			m_bXYManualTrackingEnabled = bEnabled;
		}

		#region IMeasurementAlignmentDetectionSettings Members

		public bool VerifyAlignmentInProductionMode
		{
			get
			{
				return m_bVerifyColorbarAlignmentProductionMode;
			}
			set
			{
				m_bVerifyColorbarAlignmentProductionMode = value;
			}
		}

		
		public bool VerifyAlignmentInMakeReadyMode
		{
			get
			{
				return m_bVerifyColorbarAlignmentMakeReadyMode;
			}
			set
			{
				this.m_bVerifyColorbarAlignmentMakeReadyMode = value;
			}
		}

		#endregion

		#region IJobRecognition Members
		public virtual RecognitionScanHolder GetRecognitionScanHolder()
		{
			return recognitionScanHolder;
		}

		
		private void OnSheetAdded()
		{
			// Runs on the sheets model's sheet-added event and passes the model's current element
			// count. It uses the overridable GetRecognitionScanHolder, so a derived holder
			// receives the count.
			GetRecognitionScanHolder().OnSheetScanned(m_sheetsModelVisitor.GetNumOfElement());
		}
		#endregion

        public bool IsJobDefaultJob()
        {
            // Job ID 0 marks the default job; the JobID setter can change the ID after
            // construction.
            return m_iJobID == 0;
        }
    }
}

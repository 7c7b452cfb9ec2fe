/*
 * Extends a job with a second, back printing side. The base job keeps the front side's ink wells,
 * colorbars, paper, target colors, tolerances and related settings, and this class keeps the back
 * side's counterparts in its own fields. The flag m_bSheetSideFront picks the current side. Most
 * overrides without a side argument route through it to either the base member or the back field,
 * while overloads taking a bool choose the side explicitly. SetSheetToFront, SetSheetToBack and
 * ToggleSheetFrontBack change the flag, so callers must select the side before any unqualified get
 * or set.
 */
using System;
using System.Collections.Generic;
using ATSIICore.Sheets;
using AlraLio.ColorEnumerations;


namespace ATSIICore.Jobs
{
	[Serializable]
	public class JobPerfecting : Job
	{
		/// <summary>
		/// Back side ink wells; the front set lives in the base as _inkWells.
		/// </summary>
		protected ATSIICore.Inks.InkWellsInterface m_inkWellsBack;
		protected InkWellKeyStatusTracker m_inkWellKeyStatusTrackerBack;

		/// <summary>
		/// Back colorbars by index. Index 0 holds the one passed as colorBarDefinitionBack and
		/// index 1 the one passed as colorBarDefinitionBackTop; a null at index 1 counts as a
		/// single colorbar.
		/// </summary>
		protected ColorBar.ColorBarDefinition[] m_colorBarDefinitionsBack = new ColorBar.ColorBarDefinition[2];

        protected EColorbarLocation m_eBackColorBarLocation = EColorbarLocation.COLORBAR_GRIPPER;
		/// <summary>
		/// Set to density by the main constructor; the parameterless one leaves the enum's default
		/// value.
		/// </summary>
		protected EAttributeType m_homeViewAttributeTypeBottom;
		
		/// <summary>
		/// Read by the unqualified overrides to choose between base and back members; true selects
		/// the front.
		/// </summary>
		protected bool m_bSheetSideFront;// Front or Back

        /// <summary>
        /// Working paper color data for the back side. It starts from m_paperBack's data and can
        /// later diverge from it through measurements or SetPaperColorDataFromBeforeColorBarBack.
        /// </summary>
        protected ColorData m_paperColorDataBack = null;
        protected ATSIICore.Targets.TargetColor m_paperBack = null;

        protected bool m_bPaperPatchExistsInColorBarBack = false;
		protected ATSIICore.TargetTolerance.ToleranceFactor m_toleranceFactorBack;
	    private ATSIICore.Targets.EStandardType m_standardTypeBack;
        protected Dictionary<ColorBar.TPatchSignature, ATSIICore.Targets.TargetColor> m_hashTargetColorsBack = null;
        /// <summary>
        /// Stays -1 until a constructor or SetSheetSideID assigns a back side ID.
        /// </summary>
        protected int m_iSheetSideIDBack = -1;
        protected JobSideValidPrintContrast m_validPrintContrastBack;
        private bool m_isManualTrackingEnabledBack;
        /// <summary>
        /// Assigned only in the main constructor, so an instance made by the protected
        /// parameterless constructor has none.
        /// </summary>
        private readonly RecognitionScanHolder recognitionScanHolderBack;
        //Capricorn related variables
        private ATSIICore.CapricornPaperInfo.TCapricornPaperInfo m_capricornPaperInfoBack;
        /// <summary>
        /// Set only when SetCapricornPaperInfo stores back side info; until then
        /// m_capricornPaperInfoBack holds a default-constructed value.
        /// </summary>
        private bool m_isCapricornPaperInfoBackSet;

		/// <summary>
		/// The front side arguments go to the base job and the back arguments fill this class's
		/// fields. paperBack must be non-null, because its color data is read and cloned at once.
		/// </summary>
		public JobPerfecting(	int iJobID, 
								string strJobName, 
								AttributeTracker attributeTracker,
								ATSIICore.Inks.InkWellsInterface inkWellsFront, 
								ATSIICore.Inks.InkWellsInterface inkWellsBack,
								PressInterface.PressSuperPerfected press, 
								double dSheetLength,
								AlraLio.ColorEnumerations.EDensityStatus densityStatus,
								AlraLio.ColorEnumerations.EIllumObs illumObs,
								EDeltaECalculation deltaECalculation,
								bool bUseDensityOnlyWhenOKSheetNotSet,
								bool bReStateAllSheetOnOK,
								bool bMinusPaper,
								ColorBar.ColorBarDefinition colorBarDefinitionFront,
								ColorBar.ColorBarDefinition colorBarDefinitionBack,
								ColorBar.ColorBarDefinition colorBarDefinitionFrontTop,
								ColorBar.ColorBarDefinition colorBarDefinitionBackTop,
								InkWellKeyStatusTracker statusTrackerFront,
								InkWellKeyStatusTracker statusTrackerBack,
								ATSIICore.Targets.TargetColor paperFront,
								ATSIICore.Targets.TargetColor paperBack,
								double dLDeltaECMC, double dCDeltaECMC,
								double dLDeltaECIE94, double dCDeltaECIE94, 
								double dLDeltaECIE2000, double dCDeltaECIE2000, 
								EVerbalColorType verbalColorType, double dCompensationFactorForDotGain,
								PressSheet pressSheet,
								Dictionary<ColorBar.TPatchSignature, ATSIICore.Targets.TargetColor> hashTargetColorsFront,
								Dictionary<ColorBar.TPatchSignature, ATSIICore.Targets.TargetColor> hashTargetColorsBack,
								int iSheetSideIDFront,
								int iSheetSideIDBack,
								ATSIICore.TargetTolerance.ToleranceFactor toleranceFactorFront,
								ATSIICore.TargetTolerance.ToleranceFactor toleranceFactorBack,
								ATSIICore.Profiling.ProfilingTargetItem  profilingTargetItem,
								ATSIICore.Profiling.ProfilingEnvironmentItem profilingEnvironmentItem,
								ATSIICore.Profiling.ProfilingOptionsItem  profilingOptionsItem,
								bool bIsDensityJob,
								bool bIsjobPolarized					,
								ATSIICore.Targets.EStandardType standardTypeTop,
								ATSIICore.Targets.EStandardType standardTypeBack
			, bool verifyColorbarAlignmetInProductionMode
			, bool verifyColorbarAlignmetInMakeReadyMode
            , ATS2IniFile ats2INIFile
            , AlraLio.ColorEnumerations.ECalSpaceType calSpaceType)
			: base(iJobID, strJobName, attributeTracker, inkWellsFront, press, dSheetLength, densityStatus, illumObs, deltaECalculation, bUseDensityOnlyWhenOKSheetNotSet, bReStateAllSheetOnOK,
			bMinusPaper, colorBarDefinitionFront, colorBarDefinitionFrontTop, statusTrackerFront, paperFront, dLDeltaECMC, dCDeltaECMC,
			dLDeltaECIE94, dCDeltaECIE94, dLDeltaECIE2000, dCDeltaECIE2000, verbalColorType, dCompensationFactorForDotGain,  pressSheet, hashTargetColorsFront, iSheetSideIDFront,
            toleranceFactorFront, profilingTargetItem, profilingEnvironmentItem, profilingOptionsItem, bIsDensityJob, bIsjobPolarized, standardTypeTop, verifyColorbarAlignmetInProductionMode, verifyColorbarAlignmetInMakeReadyMode, ats2INIFile, calSpaceType)
		{
			m_inkWellsBack = inkWellsBack;
			m_inkWellKeyStatusTrackerBack = statusTrackerBack;

			m_colorBarDefinitionsBack[0] = colorBarDefinitionBack;
			m_colorBarDefinitionsBack[1] = colorBarDefinitionBackTop;

			m_paperColorDataBack = (ColorData)paperBack.ColorData.Clone();
		    m_paperBack = paperBack;
			//m_bSheetSideFront is default to TRUE
			m_bSheetSideFront = true;

			m_bPaperPatchExistsInColorBarBack = false;

			m_hashTargetColorsBack = hashTargetColorsBack;

			m_homeViewAttributeTypeBottom = EAttributeType.ATTRIBUTE_DENSITY;

			// Must run after the back ink wells and colorbars are stored, because IsSuperPerfector
			// reads both sides' ink wells and colorbars.
			InitPerfectingType();

			// Built with this job; the back side SetCurrentMode and GetCurrentMode calls go to it
			// with a false side argument.
			m_sheetStateMode = new ATSIICore.Sheets.SheetStateMode(this);

			m_iSheetSideIDBack = iSheetSideIDBack;
            // Built from the same array object that the later setters update;
            // SetColorBarDefinition and SetColorBarDefinitionsBack keep it in step.
            m_validPrintContrastBack = new JobSideValidPrintContrast(m_colorBarDefinitionsBack);

			m_toleranceFactorBack = toleranceFactorBack;
	        m_standardTypeBack = standardTypeBack;
			// Registers the back tolerance factor with the inherited factory as well as keeping it
			// here.
			m_tarTolFactory.SetToleranceFactorBack(this.m_toleranceFactorBack);
            m_isManualTrackingEnabledBack = false;
            this.recognitionScanHolderBack = new RecognitionScanHolder();
            m_capricornPaperInfoBack = new ATSIICore.CapricornPaperInfo.TCapricornPaperInfo();
            m_isCapricornPaperInfoBackSet = false;
		}
        /// <summary>
        /// Leaves every field at its initializer: two null back colorbars, the gripper location,
        /// the side flag false, the back side ID -1 and no back recognition scan holder.
        /// </summary>
        protected JobPerfecting()
        {            
        }
		public override JobSideValidPrintContrast GetValidPrintContrast()
		{
			return GetValidPrintContrast(m_bSheetSideFront);
		}
	    public JobSideValidPrintContrast GetValidPrintContrast(bool bIsFront)
		{
			if(bIsFront)
			{
				return base.GetValidPrintContrast();
			}
			else
			{
				return m_validPrintContrastBack;
			}
	    }
	    /// <summary>
	    /// On the back this returns m_capricornPaperInfoBack even when nothing was set, so
	    /// IsCapricornPaperInfoAvailable tells whether the value is meaningful.
	    /// </summary>
	    public override ATSIICore.CapricornPaperInfo.TCapricornPaperInfo GetCapricornPaperInfo() 
		{
			if(m_bSheetSideFront)
			{ 
				return base.GetCapricornPaperInfo();
			}
			else
			{
				return m_capricornPaperInfoBack;
			}
	    }
	    /// <summary>
	    /// For the back side, the holder wraps the stored info only after SetCapricornPaperInfo has
	    /// marked it as set; otherwise an empty holder is returned.
	    /// </summary>
	    public override ATSIICore.CapricornPaperInfo.ICapricornPaperInfoHolder GetCapricornPaperInfoHolder(bool bFront)
	    {
            if (bFront)
            {
                return base.GetCapricornPaperInfoHolder(true);
            }
            else
            {
                if (m_isCapricornPaperInfoBackSet)
	            {
                    return new ATSIICore.CapricornPaperInfo.CapricornPaperInfoHolder(m_capricornPaperInfoBack);
	            }
	            else
	            {
                    return new ATSIICore.CapricornPaperInfo.CapricornPaperInfoHolder();
	            }
            }
	    }
	    public override void SetPaperReflsFromPaperMeasurement(double[] paperRefls)
        {
            if (m_bSheetSideFront)
            {
                base.SetPaperReflsFromPaperMeasurement(paperRefls);
                return;
	        }
			else
			{
				// On the back, a new ColorData is built from the reflectances using the job's
				// illuminant and observer, density status and calibration space. It replaces
				// m_paperColorDataBack.
				m_paperColorDataBack = new ColorData(paperRefls, GetIllumOBS(), GetDensityStatus(), GetCalibrationSpaceType());
			}
	    }
	    public override void SetCapricornPaperInfo(ATSIICore.CapricornPaperInfo.TCapricornPaperInfo paperInfo)
	    {
            if (m_bSheetSideFront)
            {
                base.SetCapricornPaperInfo(paperInfo);
                return;
            }
	        else
	        {
                // Routes through the two-argument overload so the back availability flag is set
                // along with the info.
                SetCapricornPaperInfo(false, paperInfo);
	        }
	    }
	    public override void SetCapricornPaperInfo(bool isFront,ATSIICore.CapricornPaperInfo.TCapricornPaperInfo paperInfo)
	    {
			if(isFront)
			{
				base.SetCapricornPaperInfo(true, paperInfo);
			}
	        else
	        {
                m_isCapricornPaperInfoBackSet = true;
                m_capricornPaperInfoBack = paperInfo;
            }
	    }
        public override bool IsCapricornPaperInfoAvailable()
        {
            if (m_bSheetSideFront)
            {
                return base.IsCapricornPaperInfoAvailable();
            }
            else
            {
                return m_isCapricornPaperInfoBackSet;
            }
        }
        /// <summary>
        /// For the front side this asks the base's side-less check, which gives the base's own
        /// answer and not this class's override.
        /// </summary>
        public override bool IsCapricornPaperInfoAvailable(bool bFront)
        {
            if (bFront)
            {
                return base.IsCapricornPaperInfoAvailable();
            }
            else
            {
                return m_isCapricornPaperInfoBackSet;
            }
        }
		public override ColorData GetPaperColorData()
		{
			return GetPaperColorData(m_bSheetSideFront);
		}
        public override ColorData GetPaperColorData(bool bFront)
		{
            if (bFront)
            {
                return base.GetPaperColorData();
            }
			else
			{
				return m_paperColorDataBack;
			}
	    }
	    /// <summary>
	    /// On the back, the update goes through SetPaperColorDataFromBeforeColorBarBack and is
	    /// subject to its IsPaperUpdateAllowed check.
	    /// </summary>
	    public override void SetPaperColorDataFromBeforeColorBar(ColorData paperColorData)
	    {
            if (m_bSheetSideFront)
            {
                base.SetPaperColorDataFromBeforeColorBar(paperColorData);
                return;
	        }
			else
			{
				SetPaperColorDataFromBeforeColorBarBack(paperColorData);
			}
		}
		/// <summary>
		/// Skips the update while IsPaperUpdateAllowed returns false; otherwise it stores the Clone
		/// of the given data.
		/// </summary>
		public void SetPaperColorDataFromBeforeColorBarBack(ColorData paperColorDataBack)
		{
		    if (!IsPaperUpdateAllowed())
		    {
                return;
            }
            m_paperColorDataBack = (ColorData)paperColorDataBack.Clone();
        }
        /// <summary>
        /// Read from the back paper target rather than from m_paperColorDataBack, so a measured
        /// back paper does not change these names.
        /// </summary>
        public string GetPaperColorLibraryNameBack()
        {
            return GetPaperBack().ColorGroupName;
        }

        public string GetPaperColorColorNameBack()
        {
            return GetPaperBack().ColorName;
        }

				public override ATSIICore.Targets.TargetColor GetPaper()
				{
					if(m_bSheetSideFront)
					{
						return this.GetPaperFront();
					}
					else
					{
						return this.GetPaperBack();
					}
	    }
	    /// <summary>
	    /// Calls the base GetPaper directly, so it returns the front paper whichever side is
	    /// selected.
	    /// </summary>
	    public override ATSIICore.Targets.TargetColor GetPaperFront()
	    {
            return base.GetPaper();
	    }
	    public override ATSIICore.Targets.TargetColor GetPaperBack()
	    {
            return m_paperBack;
	        }
	    public override void SetPaper(ATSIICore.Targets.TargetColor tcPaper)
	    {
            if (m_bSheetSideFront)
            {
                base.SetPaper(tcPaper);
                return;
            }
	        else
	        {
	            SetPaperBack(tcPaper);
	        }
        }
        public virtual void SetPaper(ATSIICore.Targets.TargetColor tcPaper, bool bIsFront)
        {
            if (bIsFront)
            {
                base.SetPaper(tcPaper);
                return;
            }
            else
            {
                SetPaperBack(tcPaper);
            }
        }
        /// <summary>
        /// The paper target is always replaced, but its color data reaches m_paperColorDataBack
        /// only when IsPaperUpdateAllowed permits, so the two can differ afterwards.
        /// </summary>
        public override void SetPaperBack(ATSIICore.Targets.TargetColor tcPaperBack)
        {
            m_paperBack = tcPaperBack;
            SetPaperColorDataFromBeforeColorBarBack((ColorData)tcPaperBack.ColorData.Clone());
        }

		public override bool IsSheetFront()
		{
			if(m_bSheetSideFront) // Front of the sheet
			{
				return true;
			}
			return false;
		}
		public override void ToggleSheetFrontBack() 
		{
			m_bSheetSideFront = !m_bSheetSideFront;
		}
		public override bool IsPerfecting()
		{
			return true;
		}

		/// <summary>
		/// The back location is the gripper until SetBackSideColorBarLocation changes it.
		/// </summary>
		public EColorbarLocation GetBackSideColorBarLocation()
		{
			return m_eBackColorBarLocation;
		}
		public void SetBackSideColorBarLocation(EColorbarLocation cbLocation)
		{
			m_eBackColorBarLocation = cbLocation;
		}

        /// <summary>
        /// Public entry point that recomputes the perfecting type. The result stays fixed until
        /// this is called again, so later changes to ink wells or colorbars do not update it by
        /// themselves.
        /// </summary>
        public void InitPerfectingType()
		{       
            // JobPerfectingType.EPerfecting by default
            SetPerfectingType();
		}

	    /// <summary>
	    /// Returns ESuperPerfector when CommonOKSheetEvaluator accepts both sides' ink wells and
	    /// colorbars together, otherwise EPerfecting.
	    /// </summary>
	    public override void SetPerfectingType()
	    {
            if (IsSuperPerfector())
            {
                m_jobPerfectingType = EJobPerfectingType.ESuperPerfector;
                return;
            }

            m_jobPerfectingType = EJobPerfectingType.EPerfecting;
	    }
        public virtual void SetCurrentMode(ESheetState sheetState, bool bFront)
        {
            if (bFront)
            {
                m_sheetStateMode.SetCurrentMode(sheetState);
            }
            else
            {
                m_sheetStateMode.SetCurrentMode(sheetState, false);
            }
        }
	    public virtual ESheetState GetCurrentMode(bool bFront)
	    {
            if (bFront)
            {
                return GetCurrentMode();
            }
            else
            {
                return m_sheetStateMode.GetCurrentMode(false);
            }
	    }
	    protected bool IsSuperPerfector()
		{
			return (CommonOKSheetEvaluator.SatisfiesCommonOKSheetRequirement(base._inkWells, m_inkWellsBack, m_colorBarDefinitions, m_colorBarDefinitionsBack));
		}

		/// <summary>
		/// The back count starts at 1 and adds 1 when index 1 holds a colorbar. A back with only a
		/// bottom colorbar gives 1 and one with both gives 2; index 0 is not checked.
		/// </summary>
		public uint GetNumberOfColorbars(bool bFront)
		{
			if(bFront)
			{
				return base.GetNumberOfColorbars();
			}
			uint uiNumberOfColorbars = 1;
			if(GetColorBarDefinitionsBack()[1] != null)
				uiNumberOfColorbars++;
			return uiNumberOfColorbars;
		}


		public override uint GetNumberOfColorbars()
		{
			return GetNumberOfColorbars(m_bSheetSideFront);
		}
        /// <summary>
        /// On the back, uiIndex must be 0 or 1, since the back array has two entries.
        /// </summary>
        public override ColorBar.ColorBarDefinition GetColorBarDefinition(uint uiIndex)
        {
            if (m_bSheetSideFront)
            {
                return base.GetColorBarDefinition(uiIndex);
            }
			else
			{
				return m_colorBarDefinitionsBack[uiIndex];
			}
	    }
	    public override void SetPaperPatchExistsInColorBars(bool bPaperPatchExists)
	    {
            if (m_bSheetSideFront)
            {
                base.SetPaperPatchExistsInColorBars(bPaperPatchExists);
            }
			else
			{
				SetPaperPatchExistsInColorBarsBack(bPaperPatchExists);
			}
	    }
	    public void SetPaperPatchExistsInColorBarsBack(bool bPaperPatchExists)
		{
			m_bPaperPatchExistsInColorBarBack = bPaperPatchExists;
		}
		public bool DoesPaperPatchExistInColorBarsBack()
		{
			return m_bPaperPatchExistsInColorBarBack;
		}
	    public override bool DoesPaperPatchExistInColorBars()
	    {
            if (m_bSheetSideFront)
            {
                return base.DoesPaperPatchExistInColorBars();
            }
            return DoesPaperPatchExistInColorBarsBack();
        }

        public override bool DoesSolidPatchExistInColorBars()
        {
            return (m_bSheetSideFront
                ? base.DoesSolidPatchExistInColorBars()
                : DoesSolidPatchExistInColorBarsBack());
        }
        /// <summary>
        /// Only the colorbar at index 0 is checked, and a null there throws.
        /// </summary>
        public virtual bool DoesSolidPatchExistInColorBarsBack()
        {
            return GetColorBarDefinitionsBack()[0].IsSolidPatchPresent();
        }
        /// <summary>
        /// These side-less overrides resolve to the bool overload with the current side, so their
        /// result changes after a side toggle.
        /// </summary>
        public override InkWellKeyStatusTracker GetInkWellKeyStatusTracker()
        {
            return GetInkWellKeyStatusTracker(m_bSheetSideFront);
		}
        public override InkWellKeyStatusTracker GetInkWellKeyStatusTracker(bool bFront)
        {
            if (bFront)
            {
                return base.GetInkWellKeyStatusTracker();
            }
            else
            {
                return m_inkWellKeyStatusTrackerBack;
            }
        }
        /// <summary>
        /// True only when both back entries are non-null.
        /// </summary>
        public bool IsTwoTieredColorBarBack()
		{
			if (GetColorBarDefinitionsBack()[0] != null &&
				GetColorBarDefinitionsBack()[1] != null)
				return true;
			return false;
		}

        public override EColorbarLocation GetColorbarLocation()
        {
            return GetColorbarLocation(m_bSheetSideFront);
        }

        public override EColorbarLocation GetColorbarLocation(bool bFront)
        {
            if (bFront)
            {
                return GetFrontSideColorBarLocation();
            }
			else
			{
				return GetBackSideColorBarLocation();
			}
		}


		public override ColorBar.ColorBarDefinition[] GetColorBarDefinitions(bool bFront)
		{
			return bFront ? base.GetColorBarDefinitions() : GetColorBarDefinitionsBack();
		}


        public override ColorBar.ColorBarDefinition[] GetColorBarDefinitions()
        {
            return GetColorBarDefinitions(m_bSheetSideFront);
        }
        public virtual ColorBar.ColorBarDefinition[] GetColorBarDefinitionsBack()
        {
            return m_colorBarDefinitionsBack;
        }
        /// <summary>
        /// Front colorbars come first, then back ones. With two on each side, the result is front
        /// 0, front 1, back 0, back 1.
        /// </summary>
        public override ColorBar.ColorBarDefinition[] GetAllColorBarDefinitions()
        {
            ColorBar.ColorBarDefinition[] cbds = 
                new ColorBar.ColorBarDefinition[m_colorBarDefinitionsBack.Length + m_colorBarDefinitions.Length];
            int j = 0;
            for (int i = 0; i < m_colorBarDefinitions.Length; i++)
            {
                cbds[j] = m_colorBarDefinitions[i];
                j++;
            }
            for (int i = 0; i < m_colorBarDefinitions.Length; i++)
            {
                cbds[j] = m_colorBarDefinitionsBack[i];
                j++;
            }
            return cbds;
        }
        /// <summary>
        /// On the back, the print contrast tracker also gets the colorbar, so its view of the back
        /// colorbars stays matched.
        /// </summary>
        public override void SetColorBarDefinition(uint uiIndex, ColorBar.ColorBarDefinition cbd)
        {
            if (m_bSheetSideFront)
            {
                base.SetColorBarDefinition(uiIndex, cbd);
            }
			else
			{
				m_colorBarDefinitionsBack[uiIndex] = cbd;
				m_validPrintContrastBack.SetColorBarDefinition(uiIndex, cbd);
			}
	    }
        public virtual void SetColorBarDefinitions(ColorBar.ColorBarDefinition[] cbds, bool bIsFront)
        {
            if (bIsFront)
            {
                base.SetColorBarDefinitions(cbds);
            }
			else
			{
				SetColorBarDefinitionsBack(cbds);
			}
		}
		public override void SetColorBarDefinitions(ColorBar.ColorBarDefinition[] cbds)
		{
			SetColorBarDefinitions(cbds, m_bSheetSideFront);
		}
        /// <summary>
        /// Passes the existing back array and cbds to the static SetColorBarDefinitions, then gives
        /// the array to the back print contrast tracker. The field keeps the same array object.
        /// </summary>
        public void SetColorBarDefinitionsBack(ColorBar.ColorBarDefinition[] cbds)
		{
			JobPerfecting.SetColorBarDefinitions(m_colorBarDefinitionsBack, cbds);
			m_validPrintContrastBack.SetColorBarDefinitions(m_colorBarDefinitionsBack);
		}


		public override void SetSheetToFront()
		{
			m_bSheetSideFront = true;
		}

		public override void SetSheetToBack()
		{
			m_bSheetSideFront = false;
		}

        public Dictionary<ColorBar.TPatchSignature, ATSIICore.Targets.TargetColor> GetTargetColorMapBack()
		{
			return m_hashTargetColorsBack;
		}
        /// <summary>
        /// Returns a new array of the dictionary's values in enumeration order, so assigning into
        /// the array does not change the map.
        /// </summary>
        public ATSIICore.Targets.TargetColor[] GetTargetColorsBack()
		{
            ATSIICore.Targets.TargetColor[] aTcs = new ATSIICore.Targets.TargetColor[m_hashTargetColorsBack.Values.Count];
			m_hashTargetColorsBack.Values.CopyTo(aTcs, 0);
			return aTcs;
		}
        /// <summary>
        /// Returns the live dictionary for the current side, so edits made to it change the job's
        /// targets.
        /// </summary>
        public override Dictionary<ColorBar.TPatchSignature, ATSIICore.Targets.TargetColor> GetTargetColorMap()
		{
            if (m_bSheetSideFront)
			{
                return this.m_hashTargetColors;
			}
			else
			{
				return this.m_hashTargetColorsBack;
			}
		}

        /// <summary>
        /// The front branch copies m_hashTargetColors through GetTargetColors(true) rather than
        /// calling the base.
        /// </summary>
        public override ATSIICore.Targets.TargetColor[] GetTargetColors()
        {
            return m_bSheetSideFront ? GetTargetColors(true) : GetTargetColorsBack();
        }
        public virtual Dictionary<ColorBar.TPatchSignature, ATSIICore.Targets.TargetColor> GetTargetColorMap(bool bFront)
		{
            return bFront ? m_hashTargetColors : GetTargetColorMapBack();
		}

        public virtual ATSIICore.Targets.TargetColor[] GetTargetColors(bool bFront)
		{
            if (bFront)
            {
                ATSIICore.Targets.TargetColor[] aTargetColors = new ATSIICore.Targets.TargetColor[m_hashTargetColors.Values.Count];
                m_hashTargetColors.Values.CopyTo(aTargetColors, 0);
                return aTargetColors;
            }
			else
			{
				return GetTargetColorsBack();
			}
		}
        public override ATSIICore.Inks.InkWellsInterface GetInkWellsInterface()
        {
            return GetInkWellsInterface(m_bSheetSideFront);
        }
        public virtual ATSIICore.Inks.InkWellsInterface GetInkWellsInterfaceBack()
        {
            return m_inkWellsBack;
        }
			public virtual ATSIICore.Inks.InkWellsInterface GetInkWellsInterface(bool bFront)
			{
				if(bFront)
				{
					return base.GetInkWellsInterface();
				}
				else
				{
					return GetInkWellsInterfaceBack();
				}
			}

		public override void SetInkWellsInterface(ATSIICore.Inks.InkWellsInterface newInkWells)
		{
            if (m_bSheetSideFront)
            {
                base.SetInkWellsInterface(newInkWells);
                return;
	        }
			else
			{
				SetInkWellsInterfaceBack(newInkWells);
			}
	    }
	    public void SetInkWellsInterface(ATSIICore.Inks.InkWellsInterface inkWellsInterface, bool bIsFront)
	    {
            if (bIsFront)
            {
                base.SetInkWellsInterface(inkWellsInterface);
                return;
	        }
			else
			{
				SetInkWellsInterfaceBack(inkWellsInterface);
			}
	    }
	    public void SetInkWellsInterfaceBack(ATSIICore.Inks.InkWellsInterface newInkWells)
		{
			m_inkWellsBack = newInkWells;
		}

        /// <summary>
        /// Always front ID first, then back ID.
        /// </summary>
        public override int[] GetSheetSideIDs()
        {
            return new int[] { m_iSheetSideIDFront, m_iSheetSideIDBack };
        }
        public override void SetSheetSideID(int iSheetSideID)
        {
            SetSheetSideID(iSheetSideID, m_bSheetSideFront);
        }
        /// <summary>
        /// When isTop is true the front side is selected; the side-less overload passes
        /// m_bSheetSideFront here.
        /// </summary>
        public virtual void SetSheetSideID(int iSheetSideID, bool isTop)
        {
            if (isTop)
            {
                base.SetSheetSideID(iSheetSideID);
            }
			else
			{
				m_iSheetSideIDBack = iSheetSideID;
			}
		}
        /// <summary>
        /// The back side counts as measurable when its ink wells report at least one used ink.
        /// </summary>
        public override bool IsJobMeasurable()
        {
            if (m_bSheetSideFront)
            {
                return base.IsJobMeasurable();
            }
			else
			{
				return (GetInkWellsInterfaceBack().GetNumberOfUsedInks() > 0);
			}
		}
        public override ATSIICore.TargetTolerance.IWideToleranceFactor GetWideToleranceFactor()
        {
            return GetWideToleranceFactor(m_bSheetSideFront);
        }
			/// <summary>
			/// The back tolerance factor serves both as the wide tolerance factor here and as the
			/// wide tolerance mode in GetWideToleranceMode.
			/// </summary>
			public virtual ATSIICore.TargetTolerance.IWideToleranceFactor GetWideToleranceFactor(bool bSheetSide)
			{
				if(bSheetSide)
				{
					return base.GetWideToleranceFactor();
				}
				return m_toleranceFactorBack;
			}


        public override bool GetXYManualEnabled()
	    {
			return GetXYManualEnabled(m_bSheetSideFront);
	    }
			public bool GetXYManualEnabled(bool bSheetSide)
			{
				if(bSheetSide)
				{
					return base.GetXYManualEnabled();
				}

				return this.m_isManualTrackingEnabledBack;
			}
			public override void SetXYManualEnabled(bool bEnabled)
			{
				SetXYManualEnabled(m_bSheetSideFront, bEnabled);
			}
			public void SetXYManualEnabled(bool bSheetSideFront, bool bEnabled)
			{
				if(bSheetSideFront)
				{
					base.SetXYManualEnabled(bEnabled);
				}
				else
				{
					m_isManualTrackingEnabledBack = bEnabled;
				}
			}
        /// <summary>
        /// base.CurrentSideStandardType reads the base implementation, which holds the front value,
        /// so the pair is front then back whatever side is current.
        /// </summary>
        public override ATSIICore.Targets.EStandardType[] GetSheetSideStandardTypes()
	    {
				return new ATSIICore.Targets.EStandardType[] { base.CurrentSideStandardType, this.SheetSideStandardTypeBack };
	    }

		/// <summary>
		/// Reads and writes whichever side m_bSheetSideFront selects.
		/// </summary>
		public override ATSIICore.Targets.EStandardType CurrentSideStandardType
		{
			get { return GetSideStandardType(this.m_bSheetSideFront); }
			set { SetSideStandardType(this.m_bSheetSideFront, value); }
		}

		public ATSIICore.Targets.EStandardType SheetSideStandardTypeBack
		{
			get { return m_standardTypeBack; }
		}

		public virtual void SetSideStandardType( bool frontSide, ATSIICore.Targets.EStandardType standardType)
		{
			if(frontSide)
				base.CurrentSideStandardType = standardType;
			else
				m_standardTypeBack = standardType;
		}

		public virtual ATSIICore.Targets.EStandardType GetSideStandardType(bool frontSide)
		{
			return frontSide ? base.CurrentSideStandardType : this.SheetSideStandardTypeBack;
		}


	    public override ATSIICore.TargetTolerance.IWideToleranceMode GetWideToleranceMode()
	    {
			return GetWideToleranceMode(this.m_bSheetSideFront);
	    }
			public virtual ATSIICore.TargetTolerance.IWideToleranceMode GetWideToleranceMode(bool bSheetSide)
			{
				if(bSheetSide)
				{
					return base.GetWideToleranceMode();
				}
				return m_toleranceFactorBack;
			}

        /// <summary>
        /// The front uses the base holder; the back holder is null for instances made by the
        /// parameterless constructor.
        /// </summary>
        public override RecognitionScanHolder GetRecognitionScanHolder()
        {
            return m_bSheetSideFront ? base.GetRecognitionScanHolder() : recognitionScanHolderBack;
        }
	    public RecognitionScanHolder GetRecognitionScanHolderBack()
	    {
            return recognitionScanHolderBack;
	    }

	}
}

/*
 * Reads and writes the press tool's settings as typed values kept in one INI file, one accessor
 * per setting. The public constructor gets the file from the factory once and keeps it in
 * m_iniFile. Every getter and setter here works on that one shared object, most of them through
 * the private INI property. Each call names a section and key from the nested Sections and Keys
 * classes and passes a fallback, usually from Defaults, for when the key is absent. A few getters
 * also rework the stored value: they clamp it, convert minutes, cast to an enum or parse text.
 * Nothing is cached, so each call goes back to the file object.
 */
using System;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.IniFile;

namespace ATSIICore.Util
{

    /// <summary>
    /// Implements several option interfaces at once, so callers holding any one of them work
    /// against the same m_iniFile.
    /// </summary>
    public class PressToolOptionsFromIniFile : IBelreroJobOptions,
                                                IPressToolOptions,
                                                IMeasurementOptions,
                                                IInkShiftOptions,
                                                IJobRemoveOptions,
                                                ISolrerexOptions,
                                                IRunToNumbersOptions
    {
        /// <summary>
        /// Only this name is passed to the factory's CreateINIFile; turning it into a location on
        /// disk is left to the factory.
        /// </summary>
        public static readonly string FILE_NAME = "PressTool.ini";

        /// <summary>
        /// Prefix of the per-graph visibility keys that ShowGraphFor builds at run time.
        /// </summary>
        private const string SHOW_SETTING_PREFIX = "Show_";
        /// <summary>
        /// Upper cap applied when the visible graph count is read back; it is not applied on write.
        /// </summary>
        private const int MAX_VISIBLE_GRAPHS = 8;

        /// <summary>
        /// Assigned once by the public constructor and never reassigned; it stays null under the
        /// protected constructor.
        /// </summary>
        private readonly IINIFile m_iniFile;
        public PressToolOptionsFromIniFile(INIFileFactory iniFileFactory)
        {
            // The lambda below reads m_iniFile when the event fires, so the correction always acts
            // on this same file object.
            m_iniFile = iniFileFactory.CreateINIFile(FILE_NAME);
            // Each time the library loads, the OTHER library entry in the BelreroJob section goes
            // through RegistrationMarkCorrector. The handler is attached here, so the object
            // should be built before the load event fires, or that pass is skipped.
            m_iniFile.IniLibraryLoaded += () => RegistrationMarkCorrector.Correct(m_iniFile, Sections.BELRERO_JOB, Keys.OTHER_LIBRARY);
        }

        /// <summary>
        /// Leaves m_iniFile null, so a derived type built this way must override every member it
        /// relies on; the non-virtual members here would dereference null through INI.
        /// </summary>
        protected PressToolOptionsFromIniFile()
        {
        }

        /// <summary>
        /// Returns the very object that all accessors here read and write, so callers using it
        /// directly share their state.
        /// </summary>
        public IINIFile PressToolIniFile
        {
            get { return m_iniFile; }
        }

        /// <summary>
        /// Forwards to INI.GetBool with an explicit fallback; the job-loading, sheet-alignment and
        /// vacuum-shutdown reads use it.
        /// </summary>
        private bool IsTrue(string strSection, string strKey, bool bDefault)
        {
            return INI.GetBool(strSection, strKey, bDefault);
        }

        /// <summary>
        /// The setter writes the same section and key that the getter reads; when the key is absent
        /// the getter returns true.
        /// </summary>
        public bool ShowJobLoadingXRGAWarnings
        {
            get { return IsTrue(Sections.JobLoading, Keys.ShowJobLoadingXRGAWarnings, Defaults.ShowJobLoadingXRGAWarnings); }
            set { SetBool(Sections.JobLoading, Keys.ShowJobLoadingXRGAWarnings, value); }
        }

        public int GetNumberOfVisibleGraphs()
        {
            // Caps the stored count but sets no lower bound: a stored 12 gives 8, a stored 5 gives
            // 5, a stored -1 passes through, and a missing key gives the default 6.
            return Math.Min(INI.GetInt(Sections.UI, Keys.VISIBLEGRAPHS, Defaults.VISIBLEGRAPHS), MAX_VISIBLE_GRAPHS);
        }

        /// <summary>
        /// The third argument is what gets written, not a fallback; the tests use this to plant raw
        /// text, including text that is not a number.
        /// </summary>
        public void SetValue(string section, string key, string defaultValue)
        {
            INI.SetValue(section, key, defaultValue);
        }
        
        public void SetNumberOfVisibleGraphs(int value)
        {
            // Stores the value as text without the cap from GetNumberOfVisibleGraphs, so storing
            // 10 still reads back as 8.
            INI.SetValue(Sections.UI, Keys.VISIBLEGRAPHS, value.ToString());
        }

        public int GetNumberOfVisibleCompactGraphs()
        {
            // Unlike the full graph count, this count has no upper cap on read.
            return INI.GetInt(Sections.UI, Keys.VISIBLECOMPACTGRAPHS, Defaults.VISIBLECOMPACTGRAPHS);
        }

        public bool GetAllowNewProjectName()
        {
            return INI.IsTrue(Sections.UI, Keys.ALLOW_NEW_PROJECT_NAME, Defaults.ALLOW_NEW_PROJECT_NAME);
        }

        /// <summary>
        /// The caller supplies the fallback, so a missing key yields whatever the caller passes in.
        /// </summary>
        public virtual bool GetFlipZonesOnPerfecting(bool bDefault)
        {
            return INI.IsTrue(Sections.UI, Keys.FLIP_ZONES_ON_PERFECTING, bDefault);
        }

        public virtual bool GetIsRenamingHandheldScanAllowed()
        {
            return INI.GetBool(Sections.UI, Keys.IS_RENAMING_HANDHELD_SCAN_ALLOWED, Defaults.IS_RENAMING_HANDHELD_SCAN_ALLOWED);
        }

        /// <summary>
        /// The same key has a different default per job type: true for ITX, false for Belrero. The
        /// stored value wins when present.
        /// </summary>
        public bool GetIsJdfJobInfoButtonShown(bool isBelrero)
        {
            return INI.GetBool(Sections.UI, Keys.SHOW_JDF_JOB_INFO_BUTTON,
                                isBelrero ? Defaults.SHOW_JDF_JOB_INFO_BUTTON_BELRERO : Defaults.SHOW_JDF_JOB_INFO_BUTTON_ITX);
        }

        public bool IsSheetAlignmentOverrideEnabled()
        {
            // Both override flags fall back to false, so a file without an OverrideSheetAlignment
            // section leaves the override off.
            return IsTrue(Sections.OVERRIDE_SHEET_ALIGNMENT, Keys.SHEET_ALIGNMENT_OVERRIDE_ENABLED, false);
        }

        public bool IsSheetAlignmentCentered()
        {
            return IsTrue(Sections.OVERRIDE_SHEET_ALIGNMENT, Keys.SHEET_ALIGNMENT_CENTERED, false);
        }

        public int GetSheetAlignmentZoneOffset()
        {
            // The fallback 13 is written inline here rather than taken from Defaults, so changing
            // it means editing this line.
            return INI.GetInt(Sections.OVERRIDE_SHEET_ALIGNMENT, Keys.SHEET_ALIGNMENT_ZONE_OFFSET, 13);
        }

        public int GetSheetAlignmentPartialZoneOffset()
        {
            return INI.GetInt(Sections.OVERRIDE_SHEET_ALIGNMENT, Keys.SHEET_ALIGNMENT_PARTIAL_ZONE_OFFSET, 0);
        }

        public bool IsFaceBackMode()
        {
            return INI.GetBool(Sections.UI, Keys.FACE_BACK_MODE, Defaults.FACE_BACK_MODE);
        }

        public bool IsDisplayPerfectingInTopBarEnabled()
        {
            return INI.GetBool(Sections.UI, Keys.DISPLAY_PERFECTING_IN_TOP_BAR_ENABLED, Defaults.DISPLAY_PERFECTING_IN_TOP_BAR_ENABLED);
        }

        public bool IsPostScanProductionPromptEnabled()
        {
             return INI.GetBool(Sections.UI, Keys.POST_SCAN_PRODUCTION_PROMPT_ENABLED, Defaults.POST_SCAN_PRODUCTION_PROMPT_ENABLED);
        }

        public bool IsManageKeysPasswordProtected()
        {
            return INI.GetBool(Sections.UI, Keys.MANAGE_KEYS_PASSWORD_PROTECTED, Defaults.MANAGE_KEYS_PASSWORD_PROTECTED);
        }

        public bool IsRunAgainJobButtonHidden()
        {
            return INI.GetBool(Sections.UI, Keys.RUN_AGAIN_JOB_BUTTON_HIDDEN, Defaults.RUN_AGAIN_JOB_BUTTON_HIDDEN);
        }

        public bool IsUserSetOkSheetDisabled()
        {
             return INI.GetBool(Sections.UI, Keys.USER_SET_OK_SHEET_DISABLED, Defaults.USER_SET_OK_SHEET_DISABLED);
        }

        public bool IsCalibrationRequired()
        {
            return INI.GetBool(Sections.UI, Keys.CALIBRATION_REQUIRED, Defaults.CALIBRATION_REQUIRED);
        }

        public bool IsMakeReadyModeDisabled()
        {
            return INI.GetBool(Sections.UI, Keys.MAKE_READY_MODE_DISABLED, Defaults.MAKE_READY_MODE_DISABLED);
        }

        public bool IsWideTolerancesDisplayDisabled()
        {
            return INI.GetBool(Sections.UI, Keys.WIDE_TOLERANCES_DISPLAY_DISABLED, Defaults.WIDE_TOLERANCES_DISPLAY_DISABLED);
        }

        public bool IsModifyTargetsPasswordProtected()
        {
            return INI.GetBool(Sections.UI, Keys.MODIFY_TARGETS_PASSWORD_PROTECTED, Defaults.MODIFY_TARGETS_PASSWORD_PROTECTED);
        }

        public bool ManageKeysApplyToExistingScansDefaultValue
        {
            get
            {
                // Falls back to false when absent; the property is read-only and has no matching
                // setter here.
                return INI.GetBool(Sections.UI, Keys.MANAGE_KEYS_APPLY_TO_EXISTING_SCANS_DEFAULT, Defaults.MANAGE_KEYS_APPLY_TO_EXISTING_SCANS_DEFAULT);
            }
        }

        public bool ShowGraphFor(EAttributeType attributeType, ColorBar.EPatchType patchType)
        {
            // Builds the key from the enum names via string concatenation. For example,
            // ATTRIBUTE_DENSITY gives a key beginning "Show_ATTRIBUTE_DENSITY_" followed by the
            // patch type's name. A missing key counts as shown.
            return INI.IsTrue(Sections.UI, SHOW_SETTING_PREFIX + attributeType + "_" + patchType, true);
        }

        public bool ShowActualDataAverages()
        {
            // The key text is written inline and the fallback is true, so a file without this
            // entry shows the averages.
            return INI.IsTrue(Sections.UI, "Show_Actual_Data_Averages", true);
        }

        public EDeltaECalculation GetDeltaECalculation()
        {
            // The setting is stored as a name rather than a number; the converter maps it back to
            // the enum.
            string dCalcString = INI.GetString(Sections.CALCULATIONS, Keys.DELTAE, Defaults.DELTAE);
            // The missing-key fallback is itself produced by the same converter from LABCH, so an
            // absent key turns back into LABCH through the reverse mapping.
            return DeltaECalculationNameConverter.GetDeltaCalculationFromString(dCalcString);
        }

        public bool GetAlwaysUseJobPaperForCalculations()
        {
            return INI.GetBool(Sections.CALCULATIONS, Keys.ALWAYS_USE_JOB_PAPER_FOR_CALCULATIONS, Defaults.ALWAYS_USE_JOB_PAPER_FOR_CALCULATIONS);
        }

        public void SetDeltaECalculation(EDeltaECalculation dECalc)
        {
            string dCalcString = DeltaECalculationNameConverter.GetDeltaEStringFromEnum(dECalc);
            // Writes the converter's string form, which is the same form the getter parses back.
            INI.SetValue(Sections.CALCULATIONS, Keys.DELTAE, dCalcString);
        }

        /// <summary>
        /// The same object as m_iniFile and PressToolIniFile; most accessors reach the file through
        /// this name.
        /// </summary>
        private IINIFile INI
        {
            get { return m_iniFile; }
        }

        public bool IsUsingMinusPaperFor(EAttributeType attributeType)
        {
            // Dispatches to the per-attribute readers. Any attribute type not listed returns false
            // without touching the file.
            switch (attributeType)
            {
                case EAttributeType.ATTRIBUTE_DENSITY:
                    return IsUsingMinusPaperForDensity();
                case EAttributeType.ATTRIBUTE_HUE_ERROR:
                    return IsUsingMinusPaperForHueError();
                case EAttributeType.ATTRIBUTE_GRAYNESS:
                    return IsUsingMinusPaperForGrayness();
                case EAttributeType.ATTRIBUTE_PRINT_CONTRAST:
                    return IsUsingMinusPaperForPrintContrast();
                case EAttributeType.ATTRIBUTE_GRAY_BALANCE:
                    return IsUsingMinusPaperForGrayBalance();
                default:
                    return false;
            }
        }

        public bool IsUsingMinusPaperForDensity()
        {
            // All five minus-paper keys share the fallback USEMINUSPAPER, which is false, so each
            // is off until set.
            return INI.GetBool(Sections.CALCULATIONS, Keys.MINUSPAPERDENSITY, Defaults.USEMINUSPAPER);
        }

        public bool IsUsingMinusPaperForHueError()
        {
            return INI.GetBool(Sections.CALCULATIONS, Keys.MINUSPAPERHUEERROR, Defaults.USEMINUSPAPER);
        }

        public bool IsUsingMinusPaperForGrayness()
        {
            return INI.IsTrue(Sections.CALCULATIONS, Keys.MINUSPAPERGRAYNESS, Defaults.USEMINUSPAPER);
        }

        public bool IsUsingMinusPaperForPrintContrast()
        {
            return INI.IsTrue(Sections.CALCULATIONS, Keys.MINUSPAPERPRINTCONTRAST, Defaults.USEMINUSPAPER);
        }

        public bool IsUsingMinusPaperForGrayBalance()
        {
            return INI.IsTrue(Sections.CALCULATIONS, Keys.MINUSPAPERGRAYBALANCE, Defaults.USEMINUSPAPER);
        }

        public double GetCompensationFactorForDotGain()
        {
            // The default is turned into text so a missing key comes back as the string form of
            // 1.0, which the parse below turns back into 1.0.
            string compString = INI.GetString(
                Sections.CALCULATIONS,
                Keys.COMPENSATION_FACTOR,
                Defaults.COMPENSATIONFACTOR.ToString());

            double returnVal;
            try
            {
                returnVal = Convert.ToDouble(compString);
            }
            catch
            {
                returnVal = Defaults.COMPENSATIONFACTOR;
            }

            return returnVal;
        }

        public double GetKLValueForDeltaECIE94()
        {
            // The CIE94 and CIE2000 weights all fall back to 1.0; the CMC lightness weight below
            // falls back to 2.0 and the CMC chroma weight to 1.0.
            return INI.GetDouble(Sections.CALCULATIONS, Keys.KL_CIE94, Defaults.DELTAE_L_CIE94);
        }

        public double GetKCValueForDeltaECIE94()
        {
            return INI.GetDouble(Sections.CALCULATIONS, Keys.KC_CIE94, Defaults.DELTAE_C_CIE94);
        }

        public double GetKLValueForDeltaECIE2000()
        {
            return INI.GetDouble(Sections.CALCULATIONS, Keys.KL_CIE2000, Defaults.DELTAE_L_CIE2000);
        }

        public double GetKCValueForDeltaECIE2000()
        {
            return INI.GetDouble(Sections.CALCULATIONS, Keys.KC_CIE2000, Defaults.DELTAE_C_CIE2000);
        }

        public double GetKLValueForDeltaECMC()
        {
            return INI.GetDouble(Sections.CALCULATIONS, Keys.L_CMC, Defaults.DELTAE_L_CMC);
        }

        public double GetKCValueForDeltaECMC()
        {
            return INI.GetDouble(Sections.CALCULATIONS, Keys.C_CMC, Defaults.DELTAE_C_CMC);
        }

        public bool IsAutoVacuumShutdownModeEnabled()
        {
            // The shutdown flag is on when absent, while the minutes setting falls back to 0.
            return IsTrue(Sections.MEASUREMENT, Keys.AUTO_VAC_SHUTDOWN, Defaults.AUTO_VAC_SHUT_DOWN_ON);
        }

        public void SetAutoVacuumShutdownModeEnabled(bool value)
        {
            INI.SetBool(Sections.MEASUREMENT, Keys.AUTO_VAC_SHUTDOWN, value);
        }

        public int GetAutoVacuumShutdownMilliSeconds()
        {
            // The stored value is a count of minutes despite the local's name.
            int secs = INI.GetInt(Sections.MEASUREMENT, Keys.AUTO_VAC_SHUTDOWN_MIN, Defaults.AUTO_VAC_SHUT_DOWN_MIN);
            // Converts minutes to milliseconds: for example, 5 stored gives 5*60*1000 = 300000,
            // and a missing key gives 0.
            return (secs*60*1000);
        }

        public void SetAutoVacuumShutdownMinutes(int value)
        {
            // Stores minutes, not milliseconds; both getters derive from this one key.
            INI.SetValue(Sections.MEASUREMENT, Keys.AUTO_VAC_SHUTDOWN_MIN, value);
        }

        public int GetAutoVacuumShutdownMinutes()
        {
            return INI.GetInt(Sections.MEASUREMENT, Keys.AUTO_VAC_SHUTDOWN_MIN, Defaults.AUTO_VAC_SHUT_DOWN_MIN);
        }

        public virtual int GetMaximumSheetsAllowedInJobPerSide()
        {
            // Falls back to 300 and applies no bounds to the stored value.
            return INI.GetInt(Sections.MEASUREMENT, Keys.MAX_SHEETS_PER_SIDE_PER_JOB, Defaults.MAX_SHEETS_PER_SIDE_PER_JOB_DEFAULT);
        }

        /// <summary>
        /// The result is always held between 0 and VACUUM_WARMUP_SLEEP_TIME_MS_MAX. For example,
        /// -10 gives 0 and 5001 gives 5000. Text that cannot be read gives 2000 for ITX or 0 for
        /// Belrero.
        /// </summary>
        public int GetVacuumWarmupSleepMS(bool isBelrero)
        {
            int default_ms = isBelrero ? Defaults.VACUUM_WARMUP_SLEEP_TIME_MS_BELRERO : Defaults.VACUUM_WARMUP_SLEEP_TIME_MS_ITX;
            int ret = INI.GetInt(Sections.MEASUREMENT, Keys.VACUUM_WARMUP_SLEEP_TIME_MS, default_ms);
            return Math.Min(Defaults.VACUUM_WARMUP_SLEEP_TIME_MS_MAX, Math.Max(0, ret));
        }

        public ECalSpaceType GetCalSpaceTypeSystemSetting()
        {
            // The enum cast does not check range, so any stored integer comes back as an
            // ECalSpaceType value; the fallback is 0.
            return (ECalSpaceType)(INI.GetInt(Sections.MEASUREMENT,Keys.CALIBRATION_SPACE_TYPE, 0));
        }

        public void SetCalSpaceTypeSystemSetting(ECalSpaceType calSpaceType)
        {
            // Stores the enum's underlying integer, matching the cast on read.
            INI.SetValue(Sections.MEASUREMENT, Keys.CALIBRATION_SPACE_TYPE, (int)(calSpaceType));
        }

        /// <summary>
        /// Only the missing-key fallback differs by job type: off for Belrero, on otherwise.
        /// </summary>
        public bool GetInkBumpEnabled(bool isBelreroJob)
        {
            return isBelreroJob
                       ? INI.GetBool(Sections.MEASUREMENT, Keys.INK_BUMP_ENABLED, false)
                       : INI.GetBool(Sections.MEASUREMENT, Keys.INK_BUMP_ENABLED, true);
        }

        public bool GetOkToRemoveJob()
        {
            // Removing a job is allowed when the key is absent.
            return INI.GetBool(Sections.MEASUREMENT, Keys.OK_TO_REMOVE_JOB, Defaults.OK_TO_REMOVE_JOB);
        }

        public bool GetGenerateProfilingStatisticsFile()
        {
             return INI.GetBool(Sections.MEASUREMENT, Keys.GENERATE_PROFILING_STATS_FILE, Defaults.GENERATE_PROFILING_STATS_FILE);
        }

        public bool GetVerifyColorbarAlignmetInProductionMode()
        {
            // Colorbar alignment checks in both modes are on when absent; the setters below write
            // these same two keys.
            return INI.GetBool(Sections.MEASUREMENT, Keys.VERIFY_ALIGNMENT_PRODUCTION_MODE, Defaults.VERIFY_ALIGNMENT_PRODUCTION_MODE);
        }

        public bool GetVerifyColorbarAlignmetInMakeReadyMode()
        {
            return INI.GetBool(Sections.MEASUREMENT, Keys.VERIFY_ALIGNMENT_MAKEREADY_MODE, Defaults.VERIFY_ALIGNMENT_MAKEREADY_MODE);
        }

        public void SetVerifyColorbarAlignmentInProductionMode(bool isEnabled)
        {
             INI.SetBool(Sections.MEASUREMENT, Keys.VERIFY_ALIGNMENT_PRODUCTION_MODE, isEnabled);
        }

        public void SetVerifyColorbarAlignmentInMakeReadyMode(bool isEnabled)
        {
             INI.SetBool(Sections.MEASUREMENT, Keys.VERIFY_ALIGNMENT_MAKEREADY_MODE, isEnabled);
        }

        public double GetDefaultX1Position()
        {
             // The four position getters fall back to X1 0.0, X2 500.0, Y1 1.5 and Y2 1.5; each
             // setter writes the key its getter reads.
             return INI.GetDouble(Sections.XY, Keys.X1_POSITION, Defaults.X1_POSITION);
        }

        public void SetDefaultX1Position(double dValue)
        {
             INI.SetValue(Sections.XY, Keys.X1_POSITION, dValue);
        }

        public double GetDefaultX2Position()
        {
             return INI.GetDouble(Sections.XY, Keys.X2_POSITION, Defaults.X2_POSITION);
        }

        public void SetDefaultX2Position(double dValue)
        {
             INI.SetValue(Sections.XY, Keys.X2_POSITION, dValue);
        }

        public double GetDefaultY1Position()
        {
             return INI.GetDouble(Sections.XY, Keys.Y1_POSITION, Defaults.Y1_POSITION);
        }

        public void SetDefaultY1Position(double dValue)
        {
             INI.SetValue(Sections.XY, Keys.Y1_POSITION, dValue);
        }

        public double GetDefaultY2Position()
        {
             return INI.GetDouble(Sections.XY, Keys.Y2_POSITION, Defaults.Y2_POSITION);
        }

        public void SetDefaultY2Position(double dValue)
        {
             INI.SetValue(Sections.XY, Keys.Y2_POSITION, dValue);
        }

        public bool GetDefaultManualTrackingPosition()
        {
             return INI.GetBool(Sections.XY, Keys.DEFAULT_MANUAL_TRACKING_POSITION, Defaults.DEFAULT_MANUAL_TRACKING_POSITION);
        }

        public string GetBelreroInboxDirectory()
        {
            // The fallback is the fixed path in DEFAULT_KOMORIINBOX_DIR, not one derived from the
            // environment.
            return INI.GetString(Sections.BELRERO_JOB, Keys.BELRERO_INBOX_DIR, Defaults.DEFAULT_KOMORIINBOX_DIR);
        }

        public string GetSolrerexInboxDirectory()
        {
            // The fallback is computed from the machine's common application data folder when
            // Defaults is first initialized.
            return INI.GetString(Sections.CLOSED_LOOP, Keys.CLOSED_LOOP_INBOX_DIR, Defaults.CLOSED_LOOP_INBOX_DIR);
        }

        public void SetClosedLoopEnabled( bool val )
        {
            INI.SetBool(Sections.CLOSED_LOOP, Keys.CLOSED_LOOP_ENABLED, val);
        }

        public bool IsClosedLoopEnabled()
        {
            // Closed loop counts as enabled when the key is absent.
            return INI.GetBool(Sections.CLOSED_LOOP, Keys.CLOSED_LOOP_ENABLED, Defaults.CLOSED_LOOP_ENABLED);
        }

        public string GetBelreroSTDLibraryName()
        {
            return INI.GetString(Sections.BELRERO_JOB, Keys.STD_LIBRARY, Defaults.DEFAULT_STD_LIBRARY);
        }

        public string GetBelreroUSRLibraryName()
        {
            return INI.GetString(Sections.BELRERO_JOB, Keys.USR_LIBRARY, Defaults.DEFAULT_USR_LIBRARY);
        }

        public string GetBelreroOTHERLibraryName()
        {
            // This is the same section and key that the constructor's library-loaded handler
            // passes to RegistrationMarkCorrector.
            return INI.GetString(Sections.BELRERO_JOB, Keys.OTHER_LIBRARY, Defaults.DEFAULT_OTHER_LIBRARY);
        }

        public bool GetBelreroFailOnError()
        {
            return INI.IsTrue(Sections.BELRERO_JOB, Keys.FAILONERROR, Defaults.FAILONERROR_DEFAULT);
        }

        public bool AllowUserSelectionOfMissingInks()
        {
            // Uses FAILONERROR_DEFAULT as its fallback, so this setting and FailOnError both read
            // false when absent.
            return INI.GetBool(Sections.BELRERO_JOB, Keys.ALLOW_USER_SELECTION_FOR_MISSING_INKS, Defaults.FAILONERROR_DEFAULT);
        }

        public int GetCalIntervalMinutes()
        {
            // Returns the raw stored minutes, 1440 when absent, with no adjustment.
            return INI.GetInt(Sections.CALIBRATION, Keys.CALIBRATION_INTERVAL, Defaults.CALIBRATION_INTERVAL);
        }

        public int GetCalIntervalHours()
        {
            int iHours = INI.GetInt(Sections.CALIBRATION, Keys.CALIBRATION_INTERVAL, Defaults.CALIBRATION_INTERVAL);
            // Integer division drops the remainder: 90 minutes gives 1 hour and 1440 gives 24.
            iHours /= 60;
            // A result of 0 or less, for example from 30 minutes or a negative value, is replaced
            // by the one-hour floor.
            if (iHours <= 0)
            {
                iHours = Defaults.CALIBRATION_INTERVAL_MIN;
            }
            return iHours;
        }

        /// <summary>
        /// Stores the argument unchanged in the minutes key.
        /// </summary>
        public void SetCalIntervalMinutes(int iCalInterval)
        {
            INI.SetValue(Sections.CALIBRATION, Keys.CALIBRATION_INTERVAL, iCalInterval);
        }

        /// <summary>
        /// Multiplies by 60 before storing in the minutes key.
        /// </summary>
        public void SetCalIntervalHours(int iCalInterval)
        {
            INI.SetValue(Sections.CALIBRATION, Keys.CALIBRATION_INTERVAL, iCalInterval * 60);
        }

        public int GetCalSnooze()
        {
            // Falls back to 5 and is stored exactly as given by the setter below.
            return INI.GetInt(Sections.CALIBRATION, Keys.CALIBRATION_SNOOZE, Defaults.CALIBRATION_SNOOZE);
        }

        public void SetCalSnooze(int iCalSnooze)
        {
            INI.SetValue(Sections.CALIBRATION, Keys.CALIBRATION_SNOOZE, iCalSnooze);
        }

        public bool GetCalibrationOnNewJob()
        {
            // Calibration on a new job is off when absent.
            return INI.GetBool(Sections.CALIBRATION, Keys.CALIBRATE_NEW_JOB, Defaults.CALIBRATION_NEW_JOB);
        }

        public void SetCalibrationOnNewJob(bool value)
        {
            INI.SetBool(Sections.CALIBRATION, Keys.CALIBRATE_NEW_JOB, value);
        }

        public bool OkToRemoveJob
        {
            // Returns the same value as GetOkToRemoveJob.
            get { return GetOkToRemoveJob(); }
        }

        public bool GetBool(string section, string key)
        {
            // The two-argument overload uses false as the fallback.
            return m_iniFile.GetBool(section, key, false);
        }

        public bool GetBool(string section, string key, bool defaultValue)
        {
            return m_iniFile.GetBool(section, key, defaultValue);
        }

        public void SetBool(string section, string key, bool value)
        {
            m_iniFile.SetBool(section, key, value);
        }

        protected string GetString(string section, string key, string defaultValue)
        {
            // Protected so that derived types can read arbitrary keys through the same file
            // object.
            return m_iniFile.GetString(section, key, defaultValue);
        }

        public virtual bool ShowPolarizationWarning()
        {
            // Both warning boxes are shown when their keys are absent; the setters below write
            // these same keys.
            return m_iniFile.GetBool(Sections.UI,
                                     Keys.SHOW_POLARIZATION_WARNING_BOX,
                                     true);
        }

        public virtual bool GetShowMinusPaperWarning()
        {
            return m_iniFile.GetBool(Sections.UI,
                                     Keys.SHOW_MINUSPAPER_WARNING_BOX,
                                     true);
        }

        public virtual void SetShowPolarizationWarning(bool show)
        {
            m_iniFile.SetBool(Sections.UI, Keys.SHOW_POLARIZATION_WARNING_BOX, show);
        }

        public virtual void SetShowMinusPaperSettingsWarning(bool show)
        {
            m_iniFile.SetBool(Sections.UI, Keys.SHOW_MINUSPAPER_WARNING_BOX, show);
        }

        /// <summary>
        /// Section names as written in the file; changing a string here stops existing files from
        /// matching that section.
        /// </summary>
        public class Sections
        {
            public const string CLOSED_LOOP = "ClosedLoop";
            public const string UI = "UI";
            public const string CALCULATIONS = "Calculations";
            public const string MEASUREMENT = "Measurement";
            public const string INPUT_SOURCES = "InputSources";
            public const string CALIBRATION = "Calibration";
            public const string BELRERO_JOB = "BelreroJob";
            public const string XY = "XY";
            public const string OVERRIDE_SHEET_ALIGNMENT = "OverrideSheetAlignment";
            public const string JobLoading = "JobLoading";
        }

        /// <summary>
        /// Key text as written in the file. Some strings differ from their constant names
        /// (RUN_AGAIN_JOB_BUTTON_HIDDEN is stored as ReorderJobButtonHidden), so constants can be
        /// renamed but the strings must stay as they are.
        /// </summary>
        public class Keys
        {
            public const string CLOSED_LOOP_ENABLED = "ClosedLoopEnabled";
            public const string CLOSED_LOOP_INBOX_DIR = "ClosedLoopInboxDirectory";

            public const string VISIBLEGRAPHS = "VisibleGraphs";
            public const string VISIBLECOMPACTGRAPHS = "VisibleCompactGraphs";
            public const string DELTAE = "DeltaE";
            
            public const string MINUSPAPERDENSITY = "MinusPaperDensity";
            public const string MINUSPAPERHUEERROR = "MinusPaperHueError";
            public const string MINUSPAPERGRAYNESS = "MinusPaperGrayness";
            public const string MINUSPAPERPRINTCONTRAST = "MinusPaperPrintContrast";
            public const string MINUSPAPERGRAYBALANCE = "MinusPaperGrayBalance";

            public const string L_CMC = "L_CMC";
            public const string C_CMC = "C_CMC";

            public const string KL_CIE94 = "Kl_CIE94";
            public const string KC_CIE94 = "KC_CIE94";

            public const string KL_CIE2000 = "Kl_CIE2000";
            public const string KC_CIE2000 = "KC_CIE2000";

            public const string ALWAYS_USE_JOB_PAPER_FOR_CALCULATIONS = "AlwaysUseJobPaperForCalculations";

            public const string COMPENSATION_FACTOR = "CompensationFactorForDotGain";

            public const string ALLOW_NEW_PROJECT_NAME = "AllowNewProjectName";
            public const string FLIP_ZONES_ON_PERFECTING = "FlipZonesOnPerfectingSide";
            public const string SHOW_JDF_JOB_INFO_BUTTON = "ShowJdfJobInfoButton";

            public const string VACUUM_WARMUP_SLEEP_TIME_MS = "VacuumWarmupSleepTimeMS";  //miliseconds
            public const string AUTO_VAC_SHUTDOWN = "AutoVacuumShutDownEnabled";
            public const string AUTO_VAC_SHUTDOWN_MIN = "AutoVacuumShutDownMinutes";
            public const string INK_BUMP_ENABLED = "BumpInkwellsOnNewJob";
            public const string OK_TO_REMOVE_JOB = "OkToRemoveJob";

            public const string CALIBRATION_SPACE_TYPE = "CalibrationSpaceType";
            public const string CALIBRATION_INTERVAL = "CalibrationInterval";  // In Minutes
            public const string CALIBRATION_SNOOZE = "CalibrationSnooze";

            public const string STD_LIBRARY = "STD";
            public const string USR_LIBRARY = "USR";
            public const string OTHER_LIBRARY = "OTHER";
            public const string FAILONERROR = "FailOnError";

            public const string ALLOW_USER_SELECTION_FOR_MISSING_INKS = "AllowUserSelectionForMissingInks";
            public const string BELRERO_INBOX_DIR = "BelreroInboxDirectory";
            /// <summary>
            /// Unlike most keys, this one starts with a lowercase letter; matching existing files
            /// depends on keeping the text exactly as it is.
            /// </summary>
            public const string CALIBRATE_NEW_JOB = "calibrationOnNewJob";
            public const string X1_POSITION = "X1Position";
            public const string X2_POSITION = "X2Position";
            public const string Y1_POSITION = "Y1Position";
            public const string Y2_POSITION = "Y2Position";
            public const string DEFAULT_MANUAL_TRACKING_POSITION = "ManualTrackingPosition";
            public const string IS_RENAMING_HANDHELD_SCAN_ALLOWED = "IsRenamingHandheldScanAllowed";
            public const string MAX_SHEETS_PER_SIDE_PER_JOB = "MaximumSheetsAllowedInJobPerSide";
            public const string GENERATE_PROFILING_STATS_FILE = "GenerateProfilingStatsFile";
            public const string VERIFY_ALIGNMENT_PRODUCTION_MODE = "VerifyCBAlignmentProductionMode";
            public const string VERIFY_ALIGNMENT_MAKEREADY_MODE = "VerifyCBAlignmentMakeReadyMode";

            /// <summary>
            /// These generic names are only distinct because they are always read inside the
            /// OverrideSheetAlignment section.
            /// </summary>
            public const string SHEET_ALIGNMENT_OVERRIDE_ENABLED = "IsEnabled";
            public const string SHEET_ALIGNMENT_CENTERED = "IsCentered";
            public const string SHEET_ALIGNMENT_ZONE_OFFSET = "ZoneOffset";
            public const string SHEET_ALIGNMENT_PARTIAL_ZONE_OFFSET = "PartialZoneOffset";
            public const string RUN_TO_NUMBERS_ONLY = "RunToNumbersOnly";
            public const string SHOW_POLARIZATION_WARNING_BOX = "show_polarization_warning_box";
            public const string SHOW_MINUSPAPER_WARNING_BOX = "show_minuspaper_warning_box";

            // UI Section
            public const string FACE_BACK_MODE = "FaceBackMode";
            public const string DISPLAY_PERFECTING_IN_TOP_BAR_ENABLED = "DisplayPerfectingInTopBarEnabled";
            public const string POST_SCAN_PRODUCTION_PROMPT_ENABLED = "PostScanProductionPromptEnabled";
            public const string MANAGE_KEYS_PASSWORD_PROTECTED = "ManageKeysPasswordProtected";
            public const string RUN_AGAIN_JOB_BUTTON_HIDDEN = "ReorderJobButtonHidden";
            public const string USER_SET_OK_SHEET_DISABLED = "UserSetOKSheetDisabled";
            public const string CALIBRATION_REQUIRED = "CalibrationRequired";
            public const string MAKE_READY_MODE_DISABLED = "MakeReadyModeDisabled";
            public const string WIDE_TOLERANCES_DISPLAY_DISABLED = "WideTolerancesDisplayDisabled";
            public const string MODIFY_TARGETS_PASSWORD_PROTECTED = "ModifyTargetsPasswordProtected";
            public const string MANAGE_KEYS_APPLY_TO_EXISTING_SCANS_DEFAULT = "ManageKeysApplyToExistingScansDefault";
            public const string ShowJobLoadingXRGAWarnings = "ShowJobLoadingXRGAWarnings";
        }

        /// <summary>
        /// Most entries are const, so their values are copied into callers in other assemblies at
        /// compile time, and changing one needs those callers rebuilt. DELTAE and
        /// CLOSED_LOOP_INBOX_DIR are static fields instead and are evaluated when this type is
        /// first initialized.
        /// </summary>
        public class Defaults
        {
            public static readonly string DELTAE = DeltaECalculationNameConverter.GetDeltaEStringFromEnum(EDeltaECalculation.LABCH);

            public const bool USEMINUSPAPER = false;

            /// <summary>
            /// Static but not readonly, so it can be reassigned at run time;
            /// GetSolrerexInboxDirectory reads its current value on every call.
            /// </summary>
            public static string CLOSED_LOOP_INBOX_DIR = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\AlraLio Closed Loop";
            public const bool CLOSED_LOOP_ENABLED = true;
            public const int VISIBLEGRAPHS = 6;
            public const int VISIBLECOMPACTGRAPHS = 6;
            public const double DELTAE_L_CMC = 2.0;
            public const double DELTAE_C_CMC = 1.0;
            public const double DELTAE_L_CIE94 = 1.0;
            public const double DELTAE_C_CIE94 = 1.0;
            public const double DELTAE_L_CIE2000 = 1.0;
            public const double DELTAE_C_CIE2000 = 1.0;
            public const double COMPENSATIONFACTOR = 1.0;
            public const bool ALWAYS_USE_JOB_PAPER_FOR_CALCULATIONS = false;

            public const bool ALLOW_NEW_PROJECT_NAME = true;
            public const bool SHOW_JDF_JOB_INFO_BUTTON_ITX = true;
            public const bool SHOW_JDF_JOB_INFO_BUTTON_BELRERO = false;
            public const bool SHOW_GRAPHS = true;
            public const bool AUTO_VAC_SHUT_DOWN_ON = true;
            public const int AUTO_VAC_SHUT_DOWN = 0;
            public const int AUTO_VAC_SHUT_DOWN_MIN = 0; // User defined value
            public const int AUTO_VAC_SHUT_DOWN_MAX = 9;

            /// <summary>
            /// Per-job-type fallbacks and the upper bound used by GetVacuumWarmupSleepMS; both
            /// fallbacks lie within 0 and the cap, so they pass through the clamp unchanged.
            /// </summary>
            public const int VACUUM_WARMUP_SLEEP_TIME_MS_ITX = 2000;
            public const int VACUUM_WARMUP_SLEEP_TIME_MS_BELRERO = 0;
            public const int VACUUM_WARMUP_SLEEP_TIME_MS_MAX = 5000;
            public const bool OK_TO_REMOVE_JOB = true;

            /// <summary>
            /// Stored in minutes, so GetCalIntervalHours returns 24 when the key is absent.
            /// </summary>
            public const int CALIBRATION_INTERVAL = 1440; // 24 * 60 for lng hours
            /// <summary>
            /// Returned directly as the hour count by GetCalIntervalHours, not converted from
            /// minutes.
            /// </summary>
            public const int CALIBRATION_INTERVAL_MIN = 1; // 1 hour
            public const int CALIBRATION_SNOOZE = 5;

            public const bool CALIBRATION_NEW_JOB = false;

            public const string DEFAULT_STD_LIBRARY = "";
            public const string DEFAULT_USR_LIBRARY = "";
            public const string DEFAULT_OTHER_LIBRARY = "";
            public const bool FAILONERROR_DEFAULT = false;

            public const string DEFAULT_KOMORIINBOX_DIR = @"C:\Belrero\kms4\status";
            public const double X1_POSITION = 0.0;
            public const double X2_POSITION = 500.0;
            public const double Y1_POSITION = 1.5;
            public const double Y2_POSITION = 1.5;
            public const bool DEFAULT_MANUAL_TRACKING_POSITION = false;
            public const bool IS_RENAMING_HANDHELD_SCAN_ALLOWED = false;
            /// <summary>
            /// Fallback for the per-side sheet limit; no minimum or maximum is enforced on the
            /// stored value.
            /// </summary>
            public const int MAX_SHEETS_PER_SIDE_PER_JOB_DEFAULT = 300;
            public const bool GENERATE_PROFILING_STATS_FILE = false;
            public const bool RUN_TO_NUMBERS_ONLY = false;

            public const bool FACE_BACK_MODE = false;
            public const bool DISPLAY_PERFECTING_IN_TOP_BAR_ENABLED = false;
            public const bool POST_SCAN_PRODUCTION_PROMPT_ENABLED = false;
            public const bool MANAGE_KEYS_PASSWORD_PROTECTED = false;
            public const bool RUN_AGAIN_JOB_BUTTON_HIDDEN = false;
            public const bool USER_SET_OK_SHEET_DISABLED = false;
            public const bool CALIBRATION_REQUIRED = false;
            public const bool MAKE_READY_MODE_DISABLED = false;
            public const bool WIDE_TOLERANCES_DISPLAY_DISABLED = false;
            public const bool MODIFY_TARGETS_PASSWORD_PROTECTED = false;
            public const bool MANAGE_KEYS_APPLY_TO_EXISTING_SCANS_DEFAULT = false;
            public const bool VERIFY_ALIGNMENT_PRODUCTION_MODE = true;
            public const bool VERIFY_ALIGNMENT_MAKEREADY_MODE = true;
            public const bool ShowJobLoadingXRGAWarnings = true;
        }
    }
}

/*
 * Reads and writes the application's settings in ATSII.ini through an IFormattedINIFile that the
 * public constructor gets from an INIFileFactory, turning each setting into a typed getter and
 * setter. Section and key names come from the nested Section and Key constant classes, and each
 * getter passes its own fallback, often one of the DEFAULT_ constants, for when the entry is
 * absent. Spectra are stored one key per band, named by a prefix plus a zero-based index, through
 * the private GetColor and SetColor pair, and the paper, process-color and inkwell members are
 * built on that pair. Job and sheet tags use the same indexed-key scheme, with at most 18 read
 * back per list. Every member that touches the file goes through the single reader held in
 * _iniFileReader, so the factory-taking constructor must have run first.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using System.Globalization;
using AlraLio.Localization;
using AlraLio.Utility;
using AlraLio.Utility.IniFile;
using AlraLio.ColorEnumerations;
using AlraLio.UI.VirtualKeyboard;


namespace ATSIICore
{
    public class ATS2IniFile: IATS2IniFile, IPostScanOptions
    {
#region Nested type: Key
        /// <summary>
        /// Holds the key names written into ATSII.ini; the string values, not the constant names,
        /// are what existing files contain, so changing a value makes the getters fall back to
        /// their defaults for files saved under the old text.
        /// </summary>
        public class Key
        {
            /// <summary>
            /// Read and written in the Default section by the editor-tutorial pair near the end of
            /// the class.
            /// </summary>
            public static string LAUNCH_EDITOR_TUTORIAL_ON_STARTUP = "LaunchEditorTutorialOnStartup";    // LaunchEditorTutorialOnStartup=0,1
            /// <summary>
            /// Declared static readonly rather than const, but used the same way as the others, in
            /// the UI section by the handheld start message pair.
            /// </summary>
            public static readonly string SHOW_HANDHELD_MEASUREMENT_START_MESSAGE = "ShowHandheldMeasurementStartMessage";


            /// <summary>
            /// Parsed as a whole number of seconds by GetDefaultMeasurementTimeOutS; there is no
            /// DEFAULT_ constant for it, the fallback lives inside that method.
            /// </summary>
            public const string MEASUREMENT_TIMEOUT_S        = "MeasurementTimeOutS";
            public const string DEFAULT_JOB                  = "DefaultJob";
            public const string DEFAULT_JOB_NAME             = "DefaultJobName";
            public const string DEFAULT_PAPERVALUES          = "DefaultPaperValues";
            /// <summary>
            /// The process-color prefixes get a band index appended by SetColor and GetColor,
            /// giving keys such as BlackRefl0, BlackRefl1 and so on in the ProcessColors section.
            /// </summary>
            public const string BLACK_PROC_COLOR_PREFIX      = "BlackRefl";
            public const string CYAN_PROC_COLOR_PREFIX       = "CyanRefl";
            public const string MAGENTA_PROC_COLOR_PREFIX    = "MagentaRefl";
            public const string YELLOW_PROC_COLOR_PREFIX     = "YellowRefl";
            /// <summary>
            /// Combined as prefix + "-" + inkwell + "-" + band, so inkwell 5, band 0 is stored
            /// under ColorBarEditorInkWellColor-5-0.
            /// </summary>
            public const string COLORBAREDITOR_INKWELL_COLOR_PREFIX = "ColorBarEditorInkWellColor";
            /// <summary>
            /// Tag prefixes take an index from 0 to 17 in the Tags section, e.g. JobTag0; see
            /// GetTags and StoreTags.
            /// </summary>
            public const string JOB_TAG_PREFIX               = "JobTag";
            public const string SHEET_TAG_PREFIX             = "SheetTag";

            public const string IS_SDF_ON_AFTER_SCAN         = "IsSDFOnAfterScan";
            public const string SDF_PATH                     = "SdfPath";
            public const string IS_SDF_PRINT_START_MODE      = "IsSDFPrintStartMode";
            public const string IsTagSDFCalibrationStandard  = "IsTagSDFCalibrationStandard";
            public const string IsTagSVFCalibrationStandard  = "IsTagSVFCalibrationStandard";
            public const string IsTagTVFCalibrationStandard  = "IsTagTVFCalibrationStandard";
            /// <summary>
            /// The stored text for the PCPO constants says EnhancedSVF rather than PCPO; keep that
            /// text when editing, since it is what the file contains.
            /// </summary>
            public const string IsTagPCPOCalibrationStandard = "IsTagEnhancedSVFCalibrationStandard";         
            public const string IsTagCLFCalibrationStandard  = "IsTagCLFCalibrationStandard";
            public const string IS_SDF_APPEND_MODE           = "IsSDFAppendMode";
            public const string SDF_FILE_NAME                = "SDFFileName";
            /// <summary>
            /// Read with an empty-string fallback by GetSDFFileNameLast.
            /// </summary>
            public const string SDF_FILE_NAME_LAST           = "SDFFileNamelast";
            public const string IS_SVF_ON_AFTER_SCAN         = "IsSVFOnAfterScan";
            public const string SVF_OUTPUT_MANAGED_ZONES_AS_DUDS = "SVFOutputManagedZonesAsDuds";
            /// <summary>
            /// Stored under the text SVFFileName although the members that use it treat the value
            /// as a directory; TVF_FILE_DIR below works the same way.
            /// </summary>
            public const string SVF_FILE_DIR                 = "SVFFileName";
            public const string PCPO_DIR                     = "EnhancedSVFDirectory";
            public const string IS_PCPO_ON_AFTER_SCAN        = "IsEnhancedSVFOnAfterScan";
            public const string IS_TVF_ON_AFTER_SCAN         = "IsTVFOnAfterScan";
            public const string IS_TVF_TARGET_MODE           = "IsTVFTargetMode";
            public const string TVF_FILE_DIR                 = "TVFFileName";
            public const string IS_CLF_ON_AFTER_SCAN         = "IsCLFOnAfterScan";
            public const string LAUNCH_CLC_AFTER_TARTOL_CHANGE   = "LaunchCLCAfterTarTolChange";
            public const string CLF_FILE_NAME                = "CLFFileName";
            public const string IS_CONTINUOUS_MEASUREMENT_ON = "IsContinuousMeasurementModeOn";
            public const string IS_LOGGING_ON                = "IsLoggingOn";
            public const string CREATE_PATTERN_REC_TEST_FILES = "CreatePatternRecTestFiles";
            
            /// <summary>
            /// Holds a culture name that GetCultureInfo passes to the CultureInfo constructor.
            /// </summary>
            public const string CURRENT_CULTURE              = "Culture";
            public const string LICENSE_KEY                  = "LicenseKey";
            /// <summary>
            /// Stored as the integer value of an EKeyboardType, written and parsed by the
            /// virtual-keyboard pair.
            /// </summary>
            public const string KEYBOARD_SETTING             = "VirtualKeyboardSetting";

            public const string SHOW_SYSTEM_TOOL_CONFIG_MESSAGE         = "ShowSystemToolConfigurationMessage";
            public const string SHOW_SYSTEM_CALSPACE_MISMATCH_WARNING   = "ShowSystemCalSpaceMismatchWarning";
            public const string SHOW_HIDE_APP_IN_TASKBAR                = "ShowTaskBar";
            public const string COLORBAR_TOP_SETTING                    = "ColorBarTopSetting";
            public const string COLORBAR_BOTTOM_SETTING                 = "ColorBarBottomSetting";
            public const string PERFECTING_START_ON_BOTTOM              = "Perfecting_start_on_bottom";
            public const string USE_ACTUAL_MODE_FOR_SHEET_REPORT        = "UseActualModeForSheetReport";
            /// <summary>
            /// This key and POST_MEASUREMENT_APPLICATION_PATH feed GetCustomProcesses.
            /// </summary>
            public const string POST_MEASUREMENT_APPLICATION            = "PostMeasurementApplication";
            public const string POST_MEASUREMENT_APPLICATION_PATH       = "PostMeasurementApplicationPath";
            public const string SHOW_NEED_TO_ENABLE_XRGA_WARNING        = "ShowNeedToEnableXRGAWarning";

            /// <summary>
            /// A protected constructor stops instances being created from outside while still
            /// allowing derived classes; the class holds only constants.
            /// </summary>
            protected Key()
            {
            }
        }
#endregion

#region Nested type: Section
        /// <summary>
        /// Section names that group the keys; a key is always looked up together with its section,
        /// so moving a setting to another section has the same effect as renaming its key.
        /// </summary>
        public class Section
        {
            public const string DEFAULT                       = "Default";
            public const string OUTPUT_FILE_GENERATION        = "OutputFileGeneration";
            public const string PROCESS_COLORS                = "ProcessColors";
            public const string COLORBAREDITOR_INKWELL_COLORS = "ColorBarEditorInkWellColors";
            public const string TAGS                          = "Tags";
            public const string PRESS_TYPE                    = "PressType";
            public const string UI                            = "UI";

            /// <summary>
            /// Protected for the same reason as Key's constructor.
            /// </summary>
            protected Section()
            {
            }
        }
#endregion

#region Attributes
        /// <summary>
        /// Only this file name is passed to INIFileFactory.CreateINIFile; where the file lives is
        /// up to the factory.
        /// </summary>
        private const string INIFileName = "ATSII.ini";

        private const string DEFAULT_LICENSEKEY = "";
        private const string DEFAULT_JOB_NAME   = "DefaultJob";

        private const bool DEFAULT_IS_SDF_ON_AFTER_SCAN = false;
        private const bool DEFAULT_IS_SDF_PRINT_START_MODE = false;
        private const bool DEFAULT_IS_SDF_APPEND_MODE = false;
        private const bool DEFAULT_IS_SVF_ON_AFTER_SCAN = false;
        private const bool DEFAULT_IS_PCPO_ON_AFTER_SCAN = false;
        private const bool DEFAULT_SVF_OUTPUT_MANAGED_ZONES_AS_DUDS = false;
        private const bool DEFAULT_IS_TVF_ON_AFTER_SCAN = false;
        private const bool DEFAULT_IS_TVF_TARGET_MODE = false;
        private const bool DEFAULT_IS_CLF_ON_AFTER_SCAN = false;
        /// <summary>
        /// Of the private boolean defaults, only this one and DEFAULT_CREATE_PATTERN_REC_TEST_FILES
        /// are true, so a missing entry turns the setting on.
        /// </summary>
        private const bool DEFAULT_LAUNCH_CLC_AFTER_TARTOL_CHANGE = true;
        private const bool DEFAULT_IS_CONTINUOUS_MEASUREMENT_ON = false;
        private const bool DEFAULT_IS_LOGGING_ON = false;
        private const bool DEFAULT_CREATE_PATTERN_REC_TEST_FILES = true;
        /// <summary>
        /// Kept as a string because it is the fallback passed to GetString before
        /// GetVirtualKeyboardType converts it to an integer.
        /// </summary>
        public const string DEFAULT_KEYBOARD_SETTING = "1";
        /// <summary>
        /// Passed through ToString() as the INI fallback and also returned directly when the stored
        /// text isn't an integer.
        /// </summary>
        public const int DEFAULT_PERFECTING_START_ON_BOTTOM = 1;
        public const bool DEFAULT_USE_ACTUAL_MODE_FOR_SHEET_REPORT = true;
        public const bool DEFAULT_LAUNCH_EDITOR_TUTORIAL_ON_STARTUP = true;

        /// <summary>
        /// Fallback spectra, returned by the color getters when the stored keys can't be read;
        /// GetColor also writes them back to the file then, and that write only succeeds if a
        /// table's length matches NUM_WAVELENGTHS, which SetColor enforces.
        /// </summary>
        private static readonly double[] DefaultPaperColor = new double[]
            {
                69.92, 73.68, 76.75, 79.45, 81.15, 82.72, 84.18, 84.95, 85.61, 85.98, 86.3, 86.4, 86.45, 86.6, 86.6,
                86.55, 86.59, 87.01, 87.55, 87.91, 88.18, 88.33, 88.52, 88.95, 89.46, 89.83, 90.1, 90.22, 90.21, 90.05,
                89.78
            };
        private static readonly double[] DefaultBlackProcessColor = new double[]
            {
                7.67, 7.8, 7.89, 7.94, 7.96, 8.01, 8.07, 8.17, 8.25, 8.29, 8.3, 8.26, 8.2, 8.2, 8.19,
                8.16, 8.12, 8.08, 8.08, 8.15, 8.25, 8.37, 8.51, 8.68, 8.84, 9.02, 9.18, 9.28, 9.39, 9.55,
                9.75
            };
        private static readonly double[] DefaultCyanProcessColor = new double[]
            {
                33.18, 39.67, 46.11, 52.78, 58.71, 63.19, 66.31, 67.98, 67.97, 65.99, 62.06, 55.92, 48.55, 40.7, 32.9,
                25.77, 19.85, 16.09, 13.68, 12.2, 11.43, 11.03, 10.98, 11.14, 11.58, 12.36, 13.07, 13.24, 13.07, 12.66,
                11.98
            };
        private static readonly double[] DefaultMagentaProcessColor = new double[]
            {
                19.86, 20.1, 20.54, 21.4, 21.88, 21.32, 20.1, 18.28, 16.26, 14.51, 12.84, 11.17, 9.84, 9.33, 9.02,
                8.22, 7.84, 7.46, 10.93, 23.75, 40.45, 58.5, 74.33, 82.75, 87.1, 89.43, 90.26, 90.69, 90.84, 91.21,
                91.69
            };
        private static readonly double[] DefaultYellowProcessColor = new double[]
            {
                12.57, 11.68, 11.13, 10.89, 11.04, 11.61, 12.58, 13.06, 16.42, 26.47, 40.52, 58.49, 74.69, 81.7, 85.17,
                88.13, 89.88, 90.51, 90.62, 90.87, 91.16, 91.73, 92.37, 92.91, 93.39, 93.79, 94.04, 93.94, 93.84, 94.09,
                94.61
            };

        /// <summary>
        /// The one reader and writer for ATSII.ini; readonly and set only by the public
        /// constructor, so instances made with the protected constructor keep it null.
        /// </summary>
        private readonly IFormattedINIFile _iniFileReader = null;
        /// <summary>
        /// Used only to build the default CLF path in GetCLFFileName.
        /// </summary>
        private readonly string m_strDefaultFileWriterDirectory;
#endregion
        /// <summary>
        /// Opens ATSII.ini through the factory and captures the default writer directory once; a
        /// different directory reported by the factory later isn't picked up.
        /// </summary>
        public ATS2IniFile(INIFileFactory iniFileFactory)
        {
            _iniFileReader = iniFileFactory.CreateINIFile(INIFileName);
            m_strDefaultFileWriterDirectory = iniFileFactory.GetDefaultFileWriterDirectory();
        }

        /// <summary>
        /// Exposes the same object as _iniFileReader, typed as IINIFile, so callers can read or
        /// write keys this class has no member for.
        /// </summary>
        public IINIFile INIReader
        {
            get { return _iniFileReader; }
        }

        /// <summary>
        /// Leaves both fields null, so every inherited member that touches the file throws
        /// NullReferenceException unless a derived class overrides it; only GetIsTVFOnAfterScan,
        /// GetPerfectingStartOnBottom and the tutorial pair are virtual.
        /// </summary>
        protected ATS2IniFile()
        {
        }

        /// <summary>
        /// Reads the same key with the same default as IsSVFPrintOnAfterScan, so both members give
        /// the same result.
        /// </summary>
        public bool GetIsSVFOnAfterScan()
        {
            return _iniFileReader.GetBool(Section.OUTPUT_FILE_GENERATION, Key.IS_SVF_ON_AFTER_SCAN,
                                          DEFAULT_IS_SVF_ON_AFTER_SCAN);
        }

        /// <summary>
        /// Generic pass-through for boolean entries; parsing the stored text and applying
        /// defaultValue to a missing entry are left to the reader.
        /// </summary>
        public bool GetBool(string section, string key, bool defaultValue)
        {
            return _iniFileReader.GetBool(section, key, defaultValue);
        }

        public bool GetSVFOutputManagedZonesAsDuds()
        {
            return _iniFileReader.GetBool(Section.OUTPUT_FILE_GENERATION, Key.SVF_OUTPUT_MANAGED_ZONES_AS_DUDS,
                                          DEFAULT_SVF_OUTPUT_MANAGED_ZONES_AS_DUDS);
        }

        public void SetIsSVFOnAfterScan(bool value)
        {
            _iniFileReader.SetBool(Section.OUTPUT_FILE_GENERATION, Key.IS_SVF_ON_AFTER_SCAN, value);
        }

        public void SetIsPCPOOnAfterScan(bool value)
        {
            _iniFileReader.SetBool(Section.OUTPUT_FILE_GENERATION, Key.IS_PCPO_ON_AFTER_SCAN, value);
        }

        /// <summary>
        /// Falls back to a literal false rather than a DEFAULT_ constant, so the setting is off
        /// until SetShowTaskBar writes it.
        /// </summary>
        public bool GetShowTaskBar()
        {
            return _iniFileReader.GetBool(Section.UI, Key.SHOW_HIDE_APP_IN_TASKBAR, false);
        }

        public void SetShowTaskBar(bool value)
        {
            _iniFileReader.SetBool(Section.UI, Key.SHOW_HIDE_APP_IN_TASKBAR, value);
        }

        public virtual bool GetIsTVFOnAfterScan()
        {
            return _iniFileReader.GetBool(Section.OUTPUT_FILE_GENERATION, Key.IS_TVF_ON_AFTER_SCAN,
                                          DEFAULT_IS_TVF_ON_AFTER_SCAN);
        }

        public void SetIsTVFOnAfterScan(bool value)
        {
            _iniFileReader.SetBool(Section.OUTPUT_FILE_GENERATION, Key.IS_TVF_ON_AFTER_SCAN, value);
        }

        /// <summary>
        /// The fallback goes in as text, so a missing entry yields "1" and converts to 1; a present
        /// but non-integer entry such as "yes" throws in Convert.ToInt32 and the catch returns 1 as
        /// well, while any integer, including 0 or a negative one, is returned as stored.
        /// </summary>
        public virtual int GetPerfectingStartOnBottom()
        {
            string perfectingStartOnBottomString = _iniFileReader.GetIniValue(Section.PRESS_TYPE, Key.PERFECTING_START_ON_BOTTOM, DEFAULT_PERFECTING_START_ON_BOTTOM.ToString());
            try
            {
                return Convert.ToInt32(perfectingStartOnBottomString);
            }
            catch
            {
                return DEFAULT_PERFECTING_START_ON_BOTTOM;
            }
        }

        /// <summary>
        /// MeasurementTimeOutS in seconds. Defaults to 180 sec if no valid value is set.
        /// </summary>
        public int GetDefaultMeasurementTimeOutS()
        {
            // A missing, zero, negative or non-integer entry all end at the fallback: "90" returns
            // 90, "-5" fails the check below, "abc" throws FormatException into the empty catch,
            // and a null from GetIniValue becomes 0 through Convert.ToInt32 and also fails the
            // check.
            try
            {
                int iTimeOutS = Convert.ToInt32(_iniFileReader.GetIniValue(Section.DEFAULT, Key.MEASUREMENT_TIMEOUT_S));
                if (iTimeOutS > 0)
                {
                    return iTimeOutS;
                }
            }
            catch
            {
            }
            return 180;
        }

        /// <summary>
        /// Any exception from the read is caught and turned into a null result; otherwise the value
        /// comes back exactly as GetIniValue returns it.
        /// </summary>
        public string GetDefaultJobToLoad()
        {
            try
            {
                return _iniFileReader.GetIniValue(Section.DEFAULT, Key.DEFAULT_JOB);
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Falls back to the text DefaultJob when no name is stored.
        /// </summary>
        public string GetDefaultJobName()
        {
            return GetString(Section.DEFAULT, Key.DEFAULT_JOB_NAME, DEFAULT_JOB_NAME);
        }

        /// <summary>
        /// Returns null when no location has been saved; the setters below store whatever string
        /// they are given.
        /// </summary>
        public string GetLastColorBarTopLocation()
        {
            return GetString(Section.DEFAULT, Key.COLORBAR_TOP_SETTING, null);
        }

        public string GetLastColorBarBottomLocation()
        {
            return GetString(Section.DEFAULT, Key.COLORBAR_BOTTOM_SETTING, null);
        }

        public void SetLastColorBarTopLocation(string colorBarTopLocation)
        {
            _iniFileReader.SetValue(Section.DEFAULT, Key.COLORBAR_TOP_SETTING, colorBarTopLocation);
        }

        public void SetLastColorBarBottomLocation(string colorBarBottomLocation)
        {
            _iniFileReader.SetValue(Section.DEFAULT, Key.COLORBAR_BOTTOM_SETTING, colorBarBottomLocation);
        }

        /// <summary>
        /// Paper values use the same per-band format as the process colors but live in the Default
        /// section, under DefaultPaperValues0, DefaultPaperValues1 and so on.
        /// </summary>
        public double[] GetPaperValues()
        {
            return GetColor(Section.DEFAULT, Key.DEFAULT_PAPERVALUES, DefaultPaperColor);
        }

        /// <summary>
        /// Private wrapper used by many Is and Get members below; it forwards to GetBool and is
        /// separate from the reader's own IsTrue used in GetUseActualModeForSheetReport.
        /// </summary>
        private bool IsTrue(string strSection, string strKey, bool bDefault)
        {
            return _iniFileReader.GetBool(strSection, strKey, bDefault);
        }

        private string GetString(string strSection, string strKey, string strDefault)
        {
            return _iniFileReader.GetString(strSection, strKey, strDefault);
        }

        /// <summary>
        /// The SDF print-after-scan, start-mode and append-mode flags each read their own key in
        /// OutputFileGeneration and default to false.
        /// </summary>
        public bool IsSDFPrintOnAfterScan()
        {
            return IsTrue(Section.OUTPUT_FILE_GENERATION, Key.IS_SDF_ON_AFTER_SCAN, DEFAULT_IS_SDF_ON_AFTER_SCAN);
        }

        public void SetSDFPrintOnAfterScan(bool value)
        {
            _iniFileReader.SetBool(Section.OUTPUT_FILE_GENERATION, Key.IS_SDF_ON_AFTER_SCAN, value);
        }

        public bool IsSDFPrintStartMode()
        {
            return IsTrue(Section.OUTPUT_FILE_GENERATION, Key.IS_SDF_PRINT_START_MODE,
                          DEFAULT_IS_SDF_PRINT_START_MODE);
        }

        public bool IsTagSDFCalibrationStandard()
        {
            return IsTrue(Section.OUTPUT_FILE_GENERATION, Key.IsTagSDFCalibrationStandard, false);
        }
        
        public bool IsTagSVFCalibrationStandard()
        {
            return IsTrue(Section.OUTPUT_FILE_GENERATION, Key.IsTagSVFCalibrationStandard, false); 
        }
        
        public bool IsTagTVFCalibrationStandard()
        {
            return IsTrue(Section.OUTPUT_FILE_GENERATION, Key.IsTagTVFCalibrationStandard, false); 
        }
        
        public bool IsTagPCPOCalibrationStandard()
        {
            // Defaults to true, unlike the SDF, SVF, TVF and CLF tag flags, which default to
            // false, so this flag reads as on until something stores false.
            return IsTrue(Section.OUTPUT_FILE_GENERATION, Key.IsTagPCPOCalibrationStandard, true); 
        }

        public bool IsTagCLFCalibrationStandard()
        {
            return IsTrue(Section.OUTPUT_FILE_GENERATION, Key.IsTagCLFCalibrationStandard, false); 
        }

        public bool IsSDFAppendMode()
        {
            return IsTrue(Section.OUTPUT_FILE_GENERATION, Key.IS_SDF_APPEND_MODE, DEFAULT_IS_SDF_APPEND_MODE);
        }

        /// <summary>
        /// Stores the path as given; GetSDFJobPath returns null when nothing has been stored.
        /// </summary>
        public void SetSDFJobPath(string path)
        {
            _iniFileReader.SetValue(Section.OUTPUT_FILE_GENERATION, Key.SDF_PATH, path);
        }

        public void SetIsTagSDFCalibrationStandard(bool isTagEnabled)
        {
            _iniFileReader.SetValue(Section.OUTPUT_FILE_GENERATION, Key.IsTagSDFCalibrationStandard, isTagEnabled);
        }
        
        public void SetIsTagSVFCalibrationStandard(bool isTagEnabled)
        {
            _iniFileReader.SetValue(Section.OUTPUT_FILE_GENERATION, Key.IsTagSVFCalibrationStandard, isTagEnabled);   
        }
        
        public void SetIsTagTVFCalibrationStandard(bool isTagEnabled)
        {
            _iniFileReader.SetValue(Section.OUTPUT_FILE_GENERATION, Key.IsTagTVFCalibrationStandard, isTagEnabled);   
        }
        
        public void SetIsTagPCPOCalibrationStandard(bool isTagEnabled)
        {
            _iniFileReader.SetValue(Section.OUTPUT_FILE_GENERATION, Key.IsTagPCPOCalibrationStandard, isTagEnabled);   
        }
        
        public void SetIsTagCLFCalibrationStandard(bool isTagEnabled)
        {
            _iniFileReader.SetValue(Section.OUTPUT_FILE_GENERATION, Key.IsTagCLFCalibrationStandard, isTagEnabled);   
        }

        public string GetSDFJobPath()
        {
            return GetString(Section.OUTPUT_FILE_GENERATION, Key.SDF_PATH, null);
        }

        public string GetSDFFileName()
        {
            return GetString(Section.OUTPUT_FILE_GENERATION, Key.SDF_FILE_NAME, null);
        }

        public void SetValue(string appName, string keyName, string value)
        {
            _iniFileReader.SetValue(appName, keyName, value);
        }

        public void SetBool(string section, string key, bool value)
        {
            _iniFileReader.SetBool(section, key, value);
        }

        public void SetSDFFileName(string fileName)
        {
            _iniFileReader.SetValue(Section.OUTPUT_FILE_GENERATION, Key.SDF_FILE_NAME, fileName);
        }

        /// <summary>
        /// Defaults to an empty string, while GetSDFFileName and the directory getters default to
        /// null.
        /// </summary>
        public string GetSDFFileNameLast()
        {
            return _iniFileReader.GetString(Section.OUTPUT_FILE_GENERATION, Key.SDF_FILE_NAME_LAST, string.Empty);
        }

        public void SetSDFFileNameLast(string value)
        {
            _iniFileReader.SetValue(Section.OUTPUT_FILE_GENERATION, Key.SDF_FILE_NAME_LAST, value);
        }

        public bool IsSVFPrintOnAfterScan()
        {
            return IsTrue(Section.OUTPUT_FILE_GENERATION, Key.IS_SVF_ON_AFTER_SCAN, DEFAULT_IS_SVF_ON_AFTER_SCAN);
        }

        /// <summary>
        /// Reads the flag stored under IsEnhancedSVFOnAfterScan, the same key SetIsPCPOOnAfterScan
        /// writes.
        /// </summary>
        public bool GetIsPCPOOnAfterScan()
        {
            return IsTrue(Section.OUTPUT_FILE_GENERATION, Key.IS_PCPO_ON_AFTER_SCAN, DEFAULT_IS_PCPO_ON_AFTER_SCAN);
        }

        public string GetSVFFileDirectory()
        {
            return GetString(Section.OUTPUT_FILE_GENERATION, Key.SVF_FILE_DIR, null);
        }

        public string GetPCPODirectory()
        {
            return GetString(Section.OUTPUT_FILE_GENERATION, Key.PCPO_DIR, null);
        }

        public void SetPCPODirectory(string directory)
        {
            _iniFileReader.SetValue(Section.OUTPUT_FILE_GENERATION, Key.PCPO_DIR, directory);
        }

        public void SetSVFFileDirectory(string fileName)
        {
            _iniFileReader.SetValue(Section.OUTPUT_FILE_GENERATION, Key.SVF_FILE_DIR, fileName);
        }

        public bool IsTVFTargetMode()
        {
            return _iniFileReader.GetBool(Section.OUTPUT_FILE_GENERATION, Key.IS_TVF_TARGET_MODE,
                                          DEFAULT_IS_TVF_TARGET_MODE);
        }

        public string GetTVFFileDirectory()
        {
            return GetString(Section.OUTPUT_FILE_GENERATION, Key.TVF_FILE_DIR, null);
        }

        public void SetTVFFileDirectory(string fileName)
        {
            _iniFileReader.SetValue(Section.OUTPUT_FILE_GENERATION, Key.TVF_FILE_DIR, fileName);
        }

        /// <summary>
        /// The three UI message flags default to true, so each reads as true until its setter
        /// stores false.
        /// </summary>
        public bool ShowSystemToolConfigurationMessage()
        {
            return IsTrue(Section.UI, Key.SHOW_SYSTEM_TOOL_CONFIG_MESSAGE, true);
        }

        public void SetShowSystemToolConfigurationMessage(bool bValue)
        {
            _iniFileReader.SetBool(Section.UI, Key.SHOW_SYSTEM_TOOL_CONFIG_MESSAGE, bValue);
        }

        public bool ShowHandheldCalSpaceMismatchWarning()
        {
            return IsTrue(Section.UI, Key.SHOW_SYSTEM_CALSPACE_MISMATCH_WARNING, true);
        }

        public void SetShowHandheldCalSpaceMismatchWarning(bool showWarning)
        {
            _iniFileReader.SetBool(Section.UI, Key.SHOW_SYSTEM_CALSPACE_MISMATCH_WARNING, showWarning);
        }


        public bool ShowHandheldMeasurementStartMessage()
        {
            return IsTrue(Section.UI,  Key.SHOW_HANDHELD_MEASUREMENT_START_MESSAGE, true);
        }

        public void SetShowHandheldMeasurementStartMessage(bool bValue)
        {
            _iniFileReader.SetBool(Section.UI, Key.SHOW_HANDHELD_MEASUREMENT_START_MESSAGE, bValue);
        }

        public bool IsLoggingOn()
        {
            return IsTrue(Section.OUTPUT_FILE_GENERATION, Key.IS_LOGGING_ON, DEFAULT_IS_LOGGING_ON);
        }

        /// <summary>
        /// This class has no dedicated setter for this flag; it changes only through the generic
        /// SetBool or SetValue, INIReader, or the file itself.
        /// </summary>
        public bool CreatePatternRecTestFiles()
        {
            return IsTrue(Section.OUTPUT_FILE_GENERATION, Key.CREATE_PATTERN_REC_TEST_FILES, DEFAULT_CREATE_PATTERN_REC_TEST_FILES);
        }

        public void SetLoggingOn(bool value)
        {
            // Goes through the INIReader property, which returns the same object as
            // _iniFileReader, so this behaves like the other setters.
            INIReader.SetBool(Section.OUTPUT_FILE_GENERATION, Key.IS_LOGGING_ON, value);
        }

        public bool IsCLFOnAfterScan()
        {
            return
                _iniFileReader.GetBool(Section.OUTPUT_FILE_GENERATION, Key.IS_CLF_ON_AFTER_SCAN,
                                       DEFAULT_IS_CLF_ON_AFTER_SCAN);
        }

        public void SetIsCLFOnAfterScan(bool value)
        {
            _iniFileReader.SetBool(Section.OUTPUT_FILE_GENERATION, Key.IS_CLF_ON_AFTER_SCAN, value);
        }

        public bool LaunchCLCAfterTarTolChange()
        {
            return
                _iniFileReader.GetBool(Section.OUTPUT_FILE_GENERATION, Key.LAUNCH_CLC_AFTER_TARTOL_CHANGE,
                                       DEFAULT_LAUNCH_CLC_AFTER_TARTOL_CHANGE);
        }

        public void SetLaunchCLCAfterTarTolChange(bool launchEnabled)
        {
            _iniFileReader.SetBool(Section.OUTPUT_FILE_GENERATION, Key.LAUNCH_CLC_AFTER_TARTOL_CHANGE, launchEnabled);
        }

        public string GetCLFFileName()
        {
            // When unset, the path is the factory's default writer directory joined to default.clf
            // with a backslash, so a directory of Output gives Output\default.clf.
            return GetString(Section.OUTPUT_FILE_GENERATION, Key.CLF_FILE_NAME, m_strDefaultFileWriterDirectory + "\\default.clf");
        }

        public void SetCLFFileName(string fileName)
        {
            _iniFileReader.SetValue(Section.OUTPUT_FILE_GENERATION, Key.CLF_FILE_NAME, fileName);
        }        

        /// <summary>
        /// Lives in the Default section, unlike the after-scan flags, which are in
        /// OutputFileGeneration.
        /// </summary>
        public bool IsContinuousMeasurementModeOn()
        {
            return
                _iniFileReader.GetBool(Section.DEFAULT, Key.IS_CONTINUOUS_MEASUREMENT_ON,
                                       DEFAULT_IS_CONTINUOUS_MEASUREMENT_ON);
        }

        public void SetContinuousMeasurementModeOn(bool value)
        {
            _iniFileReader.SetBool(Section.DEFAULT, Key.IS_CONTINUOUS_MEASUREMENT_ON, value);
        }


        /// <summary>
        /// Each process-color setter delegates to SetColor, which checks the array's length and
        /// writes one key per band.
        /// </summary>
        public void SetBlackProcessColor(double[] refls)
        {
            SetColor(Section.PROCESS_COLORS, Key.BLACK_PROC_COLOR_PREFIX, refls);
        }


        public void SetCyanProcessColor(double[] refls)
        {
            SetColor(Section.PROCESS_COLORS, Key.CYAN_PROC_COLOR_PREFIX, refls);
        }


        public void SetMagentaProcessColor(double[] refls)
        {
            SetColor(Section.PROCESS_COLORS, Key.MAGENTA_PROC_COLOR_PREFIX, refls);
        }


        public void SetYellowProcessColor(double[] refls)
        {
            SetColor(Section.PROCESS_COLORS, Key.YELLOW_PROC_COLOR_PREFIX, refls);
        }

        /// <summary>
        /// Each process-color getter falls back to its static default table and, through GetColor,
        /// writes that table into the file when the stored spectrum is missing or can't be parsed.
        /// </summary>
        public double[] GetBlackProcessColor()
        {
            return GetColor(Section.PROCESS_COLORS, Key.BLACK_PROC_COLOR_PREFIX, DefaultBlackProcessColor);
        }

        public double[] GetCyanProcessColor()
        {
            return GetColor(Section.PROCESS_COLORS, Key.CYAN_PROC_COLOR_PREFIX, DefaultCyanProcessColor);
        }

        public double[] GetMagentaProcessColor()
        {
            return GetColor(Section.PROCESS_COLORS, Key.MAGENTA_PROC_COLOR_PREFIX, DefaultMagentaProcessColor);
        }

        public double[] GetYellowProcessColor()
        {
            return GetColor(Section.PROCESS_COLORS, Key.YELLOW_PROC_COLOR_PREFIX, DefaultYellowProcessColor);
        }

        /// <summary>
        /// Inkwells 1 to 4 fall back to the black, cyan, magenta and yellow process colors;
        /// inkwells 5 to 16 have no fallback.
        /// </summary>
        public double[] GetColorBarInkWellColor(int inkwell)
        {
            // Valid inkwells run from 1 to 16 inclusive; 0 or 17 throws ArgumentException with a
            // localized message before any file access.
            if ((inkwell < 1) || (inkwell > 16))
            {
                throw new ArgumentException(
                    string.Format(ResourceBundleATSIICore.GetResourceBundle().GetString("Inkwell out of range [{0}]"), inkwell));
            }
            double[] colorVals;
            switch (inkwell)
            {
                // The fallback argument is evaluated before the inkwell lookup, so
                // GetBlackProcessColor runs, and may write the black default into ProcessColors,
                // even when inkwell 1 has its own stored spectrum.
                case 1:
                    colorVals = GetColor(Section.COLORBAREDITOR_INKWELL_COLORS, Key.COLORBAREDITOR_INKWELL_COLOR_PREFIX + "-" + inkwell + "-", GetBlackProcessColor());
                    break;
                case 2:
                    colorVals = GetColor(Section.COLORBAREDITOR_INKWELL_COLORS, Key.COLORBAREDITOR_INKWELL_COLOR_PREFIX + "-" + inkwell + "-", GetCyanProcessColor());
                    break;
                case 3:
                    colorVals = GetColor(Section.COLORBAREDITOR_INKWELL_COLORS, Key.COLORBAREDITOR_INKWELL_COLOR_PREFIX + "-" + inkwell + "-", GetMagentaProcessColor());
                    break;
                case 4:
                    colorVals = GetColor(Section.COLORBAREDITOR_INKWELL_COLORS, Key.COLORBAREDITOR_INKWELL_COLOR_PREFIX + "-" + inkwell + "-", GetYellowProcessColor());
                    break;
                // The two-argument GetColor is used here, so a missing band for inkwells 5 to 16
                // throws ApplicationException, and an unparsable one a parse exception, straight
                // to the caller instead of giving a default.
                default:
                    colorVals = GetColor(Section.COLORBAREDITOR_INKWELL_COLORS, Key.COLORBAREDITOR_INKWELL_COLOR_PREFIX + "-" + inkwell + "-");
                    break;
            }
            return colorVals;
        }

        /// <summary>
        /// Same 1 to 16 check as the getter; SetColor then throws for a null refls or for a length
        /// other than NUM_WAVELENGTHS.
        /// </summary>
        public void SetColorBarInkWellColor(int inkwell, double[] refls)
        {
            if ((inkwell < 1) || (inkwell > 16))
            {
                throw new ArgumentException(
                    string.Format(ResourceBundleATSIICore.GetResourceBundle().GetString("Inkwell out of range [{0}]"), inkwell));
            }

            SetColor(Section.COLORBAREDITOR_INKWELL_COLORS, Key.COLORBAREDITOR_INKWELL_COLOR_PREFIX + "-" + inkwell + "-", refls);
        }

        public void RemoveColorBarInkWellColor(int inkwell)
        {
            if ((inkwell < 1) || (inkwell > 16))
            {
                throw new ArgumentException(
                    string.Format(ResourceBundleATSIICore.GetResourceBundle().GetString("Inkwell out of range [{0}]"), inkwell));
            }

            // 31 is the # of spectral bands
            for (int i = 0; i < ATSIIConstants.NUM_WAVELENGTHS; i++)
            {
                // Passes null for every band key using the same name pattern as SetColor, e.g.
                // inkwell 5, band 0 is ColorBarEditorInkWellColor-5-0; what a null value does to
                // the entry is up to the reader.
                _iniFileReader.SetValue(Section.COLORBAREDITOR_INKWELL_COLORS, Key.COLORBAREDITOR_INKWELL_COLOR_PREFIX + "-" + inkwell + "-" + i, null);
            }
        }



        // convenience methods
        private double[] GetColor(string sectionName, string keyPrefix, double[] defaultColor)
        {
            // Any exception from the strict read, whether a missing key (ApplicationException) or
            // an unparsable number, sends control to the fallback path.
            try
            {
                return GetColor(sectionName, keyPrefix);
            }
            catch (Exception)
            {
                try
                {
                    // Writes the default back so later reads find a full spectrum; if that write
                    // fails, for example because SetColor rejects a table of the wrong length, the
                    // error is ignored and the default is still returned.
                    SetColor(sectionName, keyPrefix, defaultColor);
                }
                catch (Exception)
                {
                }
                return defaultColor;
            }
        }

        /// <summary>
        /// All argument checks run before the first write, so an invalid call leaves the file
        /// unchanged.
        /// </summary>
        private void SetColor(string sectionName, string keyPrefix, double[] refls)
        {
            if (refls == null)
            {
                throw new ArgumentNullException("refls");
            }
            if (sectionName == null)
            {
                throw new ArgumentNullException("sectionName");
            }
            if (keyPrefix == null)
            {
                throw new ArgumentNullException("keyPrefix");
            }

            if (refls.Length != ATSIIConstants.NUM_WAVELENGTHS)
            {
                throw new ArgumentException(
                    string.Format(ResourceBundleATSIICore.GetResourceBundle().GetString("Array must be of size 31, was {0}."), refls.Length),
                    "refls");
            }
            // Writes band i under keyPrefix + i, e.g. CyanRefl with i = 2 gives CyanRefl2, using
            // the invariant culture so 0.5 is stored as 0.5 whatever the current culture, which
            // matches the first parse attempt in GetColor; a write that fails partway leaves the
            // earlier bands already written.
            for (int i = 0; i < refls.Length; ++i)
            {
                _iniFileReader.SetValue(sectionName, keyPrefix + i, refls[i].ToString(CultureInfo.InvariantCulture));
            }
        }


        /// <summary>
        /// Reads every band or throws; it never returns a partial array, which lets the defaulting
        /// overload replace a spectrum that is missing even one band.
        /// </summary>
        private double[] GetColor(string sectionName, string keyPrefix)
        {
            if (sectionName == null)
            {
                throw new ArgumentNullException("sectionName");
            }
            if (keyPrefix == null)
            {
                throw new ArgumentNullException("keyPrefix");
            }

            // The length comes from NUM_WAVELENGTHS, the same bound SetColor enforces, so reads
            // and writes agree on the band count.
            double[] retVal = new double[ATSIIConstants.NUM_WAVELENGTHS];
            for (int i = 0; i < retVal.Length; ++i)
            {
                string valString = _iniFileReader.GetIniValue(sectionName, keyPrefix + i);
                // A null value means the band key is absent; the message names the exact section
                // and key, e.g. ProcessColors and BlackRefl7.
                if (valString == null)
                {
                    throw new ApplicationException(
                        string.Format(ResourceBundleATSIICore.GetResourceBundle().
                                          GetString("Could not read section=[{0}] key=[{1}] from ATSII.ini."),
                                      sectionName, keyPrefix + i));
                }
                // SetColor writes with the invariant culture. A value that does not parse that way,
                // without thousands separators, is read with the current culture as older files
                // were written. A value that parses under neither throws, and GetColor with a
                // default then replaces the stored spectrum with that default.
                double val;
                if (!Double.TryParse(valString, NumberStyles.Float, CultureInfo.InvariantCulture, out val))
                {
                    val = Double.Parse(valString, NumberStyles.Float, CultureInfo.CurrentCulture);
                }
                retVal[i] = val;
            }
            return retVal;
        }

        /// <summary>
        /// Reads tags in order from index 0 and stops at the first missing or empty one, so with
        /// JobTag0 and JobTag2 set but JobTag1 empty, only the first tag is returned.
        /// </summary>
        private ArrayList GetTags(string strKeyPrefix)
        {
            ArrayList alTags = new ArrayList();

            // 18 is the same bound StoreTags uses when clearing old entries.
            for (int i = 0; i < 18; i++)
            {
                string strTag = _iniFileReader.GetIniValue(Section.TAGS, strKeyPrefix + i, string.Empty);
                if (string.IsNullOrEmpty(strTag))
                {
                    break;
                }
                alTags.Add(strTag);
            }
            return alTags;
        }

        public ArrayList GetJobTags()
        {
            return GetTags(Key.JOB_TAG_PREFIX);
        }

        public ArrayList GetSheetTags()
        {
            return GetTags(Key.SHEET_TAG_PREFIX);
        }

        /// <summary>
        /// With no culture stored, the current culture's name is used, so the result matches
        /// CultureInfo.CurrentCulture; a stored name that CultureInfo doesn't recognise makes the
        /// constructor throw.
        /// </summary>
        public CultureInfo GetCultureInfo()
        {
            string strCurrentCulture = GetString(Section.DEFAULT, Key.CURRENT_CULTURE, CultureInfo.CurrentCulture.Name);
            return new CultureInfo(strCurrentCulture);
        }

        /// <summary>
        /// Clears indexes 0 to 17 first so that a shorter list leaves no older tags behind, then
        /// writes the new list starting at index 0.
        /// </summary>
        private void StoreTags(string strKeyPrefix, IList alTags)
        {
            if (strKeyPrefix == null)
            {
                throw new ArgumentNullException("strKeyPrefix");
            }
            if (alTags == null)
            {
                throw new ArgumentNullException("alTags");
            }

            for (int i = 0; i < 18; i++)
            {
                _iniFileReader.SetValue(Section.TAGS, strKeyPrefix + i, null);
            }

            // Writes every item in alTags; items past index 17 are stored, but GetTags reads no
            // further than index 17.
            for (int i = 0; i < alTags.Count; i++)
            {
                // The as cast turns a non-string item into null, which is then passed to SetValue
                // just as in the clearing loop above.
                string strTag = alTags[i] as string;
                _iniFileReader.SetValue(Section.TAGS, strKeyPrefix + i, strTag);
            }
        }

        public void StoreJobTags(ArrayList alTags)
        {
            StoreTags(Key.JOB_TAG_PREFIX, alTags);
        }

        public void StoreSheetTags(ArrayList alTags)
        {
            StoreTags(Key.SHEET_TAG_PREFIX, alTags);
        }

        /// <summary>
        /// Null is rejected with ArgumentNullException; any other string is stored as given.
        /// </summary>
        public void StoreLicenseKey(string strLicenseKey)
        {
            if (strLicenseKey == null)
            {
                throw new ArgumentNullException("strLicenseKey");
            }
            _iniFileReader.SetValue(Section.DEFAULT, Key.LICENSE_KEY, strLicenseKey);
        }

        public string GetLicenseKey()
        {
            return GetString(Section.DEFAULT, Key.LICENSE_KEY, DEFAULT_LICENSEKEY);
        }

        public AlraLio.UI.VirtualKeyboard.EKeyboardType GetVirtualKeyboardType()
        {
            // The stored text defaults to "1" and is converted with Convert.ToInt32, then cast to
            // EKeyboardType; text that isn't an integer throws FormatException here, as this
            // method has no catch like GetPerfectingStartOnBottom's.
            return (AlraLio.UI.VirtualKeyboard.EKeyboardType)Convert.ToInt32(GetString(Section.DEFAULT, Key.KEYBOARD_SETTING, DEFAULT_KEYBOARD_SETTING));
        }

        public void SetVirtualKeyBoardType(EKeyboardType keyBoardType)
        {
            // Stores the enum's integer value as text, the form GetVirtualKeyboardType parses.
            _iniFileReader.SetValue(Section.DEFAULT, Key.KEYBOARD_SETTING, ((int) keyBoardType).ToString());
        }

        public bool GetUseActualModeForSheetReport()
        {
            // Calls the reader's own IsTrue rather than this class's private IsTrue, which
            // forwards to GetBool; the fallback is true.
            return _iniFileReader.IsTrue(Section.UI, Key.USE_ACTUAL_MODE_FOR_SHEET_REPORT, DEFAULT_USE_ACTUAL_MODE_FOR_SHEET_REPORT);
        }

        public void SetUseActualModeForSheetReport(bool value)
        {
            _iniFileReader.SetBool(Section.UI, Key.USE_ACTUAL_MODE_FOR_SHEET_REPORT, value);
        }

        /// <summary>
        /// Builds at most one CustomProcess, from the PostMeasurementApplication entry.
        /// </summary>
        public CustomProcess[] GetCustomProcesses()
        {
            string fileName = _iniFileReader.GetString(Section.DEFAULT, Key.POST_MEASUREMENT_APPLICATION, null);
            if (fileName == null)
            {
                // With no application configured the result is an empty array rather than null, so
                // callers can loop over it without a null check.
                return new CustomProcess[0];
            }

            string directory =
                _iniFileReader.GetString(Section.DEFAULT, Key.POST_MEASUREMENT_APPLICATION_PATH,
                                         null);
            if (directory == null)
            {
                // Without an explicit path, the directory part of the application path is used,
                // e.g. tools\post.exe gives tools, and a bare post.exe gives an empty string.
                directory = Path.GetDirectoryName(fileName);
            }
            return new CustomProcess[] {new CustomProcess(fileName, directory)};
        }


        /// <summary>
        /// Virtual like its setter, so a derived class can supply this flag differently; the true
        /// fallback makes a missing entry read as enabled.
        /// </summary>
        public virtual bool IsLaunchEditorsTutorialOnStartup()
        {
            return IsTrue(Section.DEFAULT, Key.LAUNCH_EDITOR_TUTORIAL_ON_STARTUP, DEFAULT_LAUNCH_EDITOR_TUTORIAL_ON_STARTUP);
        }

        public virtual void SetLaunchEditorsTutorialOnStartup(bool enabled)
        {
            SetBool(Section.DEFAULT, Key.LAUNCH_EDITOR_TUTORIAL_ON_STARTUP, enabled);
        }

        /// <summary>
        /// Defaults to true like the other UI message flags; the setter below qualifies the
        /// constants with ATS2IniFile but writes the same section and key.
        /// </summary>
        public bool ShowEnableXRGAMessage()
        {
            return IsTrue(Section.UI, Key.SHOW_NEED_TO_ENABLE_XRGA_WARNING, true);
        }

        public void SetShowEnableXRGAMessage(bool showIt)
        {
            SetBool(ATS2IniFile.Section.UI, ATS2IniFile.Key.SHOW_NEED_TO_ENABLE_XRGA_WARNING, showIt);
        }
    }
}

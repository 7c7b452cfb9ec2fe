/*
 * Writes measurement output files after a scan: TVF, SVF and PCPO value files, SDF sheet files,
 * and CLF files, with an optional launch of the CLC process after a CLF write. Value and SDF files
 * are written straight from the system density collector map. CLF output first snapshots that map
 * into per-side density collector holders (front and back, each tagged with the sheet count at
 * snapshot time), then wraps the snapshots in front and back JobAndDensityInfoHolder objects that
 * the CLF writer receives. OnMeasurementDoneEvent fixes the order: optional SDF, SVF and PCPO
 * writes, then the snapshot, then the CLF write, which reads that snapshot. For perfecting jobs in
 * continuous measurement mode, the front side is held back until the back side is scanned, so both
 * sides go into one CLF file. An NUnit fixture using NMock DynamicMocks is nested in the class and
 * checks these call sequences.
 */
namespace ATSIICore.OutputGenerator
{
    using System;
    using System.IO;
    using System.Xml.Serialization;
    using ATSIICore.Density;
    using ATSIICore.Jobs;
    using ATSIICore.Sheets;
    using ATSIICore.Util;
    using NMock;
    using NMock.Constraints;
    using NUnit.Framework;
    using PressInterface;
    using AlraLio;
    using AlraLio.IO;
    using AlraLio.Utility;
    using AlraLio.XdsIII;


    /// <summary>
    /// Implements ICLFFileWriter (WriteCLFFile) and ITVFFileWriter (WriteTVFFile). Between calls it
    /// holds mutable per-side state: the two density collector holders, the sheet count of each,
    /// and the two info holders built from them.
    /// </summary>
    public class FileWriterVisitor
        : ICLFFileWriter, ITVFFileWriter
    {
        #region Constants
        /// <summary>
        /// Fixed base name used for SVF and TVF files when m_bBelreroApplication is set. The suffix
        /// and extension are appended to it directly.
        /// </summary>
        private const string BELRERO_FILENAME = @"\belrero";
        /// <summary>
        /// Used both as the file name extension and as the extension argument when an existing file
        /// is copied before it is overwritten.
        /// </summary>
        private const string SVF_EXTENSION = ".svf";
        private const string TVF_EXTENSION = ".tvf";
        #endregion

        #region Fields
        /// <summary>
        /// Supplies sheet side, perfecting state, press type, job and project names, and the sheets
        /// model that the write paths read.
        /// </summary>
        private readonly Job m_job;
        /// <summary>
        /// Source for SVF, TVF and SDF output, and the map that each density snapshot is taken
        /// from.
        /// </summary>
        private readonly DensityCollectorMap m_systemDensityCollectorMap;
        /// <summary>
        /// Read only by the PCPO SVF writer. No snapshot is ever taken from it.
        /// </summary>
        private readonly DensityCollectorMap m_systemDensityCollectorMapWithDuds;
        /// <summary>
        /// Snapshot of the system map for the front side, or for the only side of a one-sided job.
        /// It starts as an empty collector.
        /// </summary>
        private           IDensityCollectorHolder m_densityCollectorHolderFront;
        /// <summary>
        /// Snapshot for the back side of a perfecting job. It is replaced by an empty collector
        /// when a front scan happens at a different sheet count.
        /// </summary>
        private           IDensityCollectorHolder m_densityCollectorHolderBack;
        /// <summary>
        /// Sheet count recorded when the front snapshot was taken. It is 0 after
        /// ClearDensityCollectors and is compared in
        /// ClearInternalDensityCollectorsIfSheetNumberChanged.
        /// </summary>
        private int                         m_densityCollectorFrontSheetNumber;
        /// <summary>
        /// Sheet count recorded when the back snapshot was taken. It works like the front counter.
        /// </summary>
        private int   m_densityCollectorBackSheetNumber;

        /// <summary>
        /// Info holder built from the front collector with the front flag true. The constructor
        /// does not assign it, so it stays null until a CLF build or a reset.
        /// </summary>
        private JobAndDensityInfoHolder m_jobAndDensityInfoHolderFirst;
        /// <summary>
        /// Info holder built from the back collector with the front flag false. Like the first
        /// holder, it is null until something builds it.
        /// </summary>
        private JobAndDensityInfoHolder m_jobAndDensityInfoHolderSecond;
        /// <summary>
        /// Its CLCFile is set to the CLF name on every CLF write, and its ProduceCLCFile is one of
        /// the three conditions for starting the CLC process.
        /// </summary>
        private readonly ICLCOutputOptions m_clcOptions;
        private readonly CLCProcess  m_clcProcess;
        /// <summary>
        /// Selects the fixed "belrero" file name for value files and is required for the CLC
        /// process to start.
        /// </summary>
        private readonly bool m_bBelreroApplication;
        /// <summary>
        /// Read only as an input to SheetFlipDeterminer.FlipZonesOnPerfectingDefaultSetting.
        /// </summary>
        private readonly bool _isCapricorn;
        /// <summary>
        /// Asked for a new IFileWriterCLF on each CLF write. No writer is kept between writes.
        /// </summary>
        private readonly FileWriterCLFFactory m_fileWriterCLFFactory;
        private readonly JobAndDensityInfoHolderFactory m_jobAndDensityInfoHolderFactory;
        /// <summary>
        /// Post-scan settings: the on/off switch for each file type, directories and names, SDF
        /// modes, the continuous measurement flag, and the calibration-standard tag switches.
        /// </summary>
        private readonly IPostScanOptions _postScanIniFile;
        /// <summary>
        /// Helper that copies existing files before they are overwritten, names the CLF file,
        /// counts sheets and gives the starting CLF column for a side.
        /// </summary>
        private readonly FileWriterCLFUtility m_fileWriterCLFUtility;
        /// <summary>
        /// Creates both filled and empty density collector holders. It must be assigned before
        /// ClearDensityCollectors runs.
        /// </summary>
        private readonly DensityCollectorMap.DensityCollectorHolderFactory m_densityCollectorHolderfactory;
        /// <summary>
        /// Passed unchanged to every FileWriterSVF this class creates.
        /// </summary>
        private readonly bool m_bIsHandheldSpectroEye;
        /// <summary>
        /// Passed unchanged to FileWriterSVF.WriteJob for TVF, SVF and PCPO output.
        /// </summary>
        private readonly ISVFColorbarSegmentGetter m_svfColorbarSegmentGetter;
        #endregion

        /// <summary>
        /// Passed to FileWriterSVF and to the SheetFlipDeterminer used for SDF output.
        /// </summary>
        private readonly PressToolOptionsFromIniFile _pressToolINIOptions;
        /// <summary>
        /// Gives the directory used when the configured SVF or TVF directory is null or empty.
        /// </summary>
        private readonly FileLocationHelper _fileLocationHelper;

        #region Construction/Destruction
        /// <summary>
        /// Constructs FileWriterVisitor-object.
        /// </summary> 
        /// <param name="job">the job</param>
        /// <param name="bBelreroApplication"></param>
        /// <param name="isCapricorn"></param>
        /// <param name="clcOptions"></param>
        /// <param name="clcProcess">performs CLC on clf or output</param>
        /// <param name="densityCollectorMap">the density collector for SVF files</param>
        /// <param name="densityCollectorMapWithDuds">the density collector for PCPO SVF files</param>
        /// <param name="fileWriterCLFFactory"></param>
        /// <param name="jobAndDensityInfoHolderFactory"></param>
        /// <param name="postScanOptionsIniFile"></param>
        /// <param name="fileWriterCLFUtility"></param>
        /// <param name="bIsHandheldSpectroEye"></param>
        /// <param name="svfColorbarSegmentGetter"></param>
        /// <param name="pressToolIniOptions"></param>
        /// <exception cref="ArgumentNullException">
        /// if job is null
        /// </exception>
        public FileWriterVisitor(Job job, 
                                 bool bBelreroApplication,
                                 bool isCapricorn,
                                 ICLCOutputOptions clcOptions,
                                 CLCProcess        clcProcess,
                                 DensityCollectorMap  densityCollectorMap,
                                 DensityCollectorMap  densityCollectorMapWithDuds,
                                 FileWriterCLFFactory fileWriterCLFFactory,
                                 JobAndDensityInfoHolderFactory jobAndDensityInfoHolderFactory,
                                 IPostScanOptions postScanOptionsIniFile,
                                 FileWriterCLFUtility fileWriterCLFUtility,
                                 bool bIsHandheldSpectroEye,
                                 ISVFColorbarSegmentGetter svfColorbarSegmentGetter,
                                 PressToolOptionsFromIniFile pressToolIniOptions,
                                 FileLocationHelper fileLocationHelper)
            :this(job, 
                  bBelreroApplication,
                  isCapricorn,
                  clcOptions, 
                  clcProcess,
                  densityCollectorMap,
                  densityCollectorMapWithDuds,
                  fileWriterCLFFactory, 
                  jobAndDensityInfoHolderFactory, 
                  postScanOptionsIniFile, 
                  fileWriterCLFUtility, 
                  new DensityCollectorMap.DensityCollectorHolderFactory(), 
                  bIsHandheldSpectroEye, 
                  svfColorbarSegmentGetter,
                  pressToolIniOptions,
                  fileLocationHelper)
        {}

        /// <summary>
        /// Full constructor. The holder factory is a parameter so the nested tests can inject a
        /// mock, while the public constructor passes a new factory. Only job, clcOptions and
        /// clcProcess are checked. The other dependencies are stored as given and are first
        /// dereferenced when the matching output path runs, so TestConstruction can pass nulls.
        /// </summary>
        internal FileWriterVisitor(Job job, 
                                   bool bBelreroApplication,
                                   bool isCapricorn,
                                   ICLCOutputOptions clcOptions, 
                                   CLCProcess        clcProcess,
                                   DensityCollectorMap  densityCollectorMap,
                                   DensityCollectorMap  densityCollectorMapWithDuds,
                                   FileWriterCLFFactory fileWriterCLFFactory,
                                   JobAndDensityInfoHolderFactory jobAndDensityInfoHolderFactory,
                                   IPostScanOptions postScanOptionsIniFile,
                                   FileWriterCLFUtility fileWriterCLFUtility,
                                   DensityCollectorMap.DensityCollectorHolderFactory densityCollectorHolderfactory,
                                   bool bIsHandheldSpectroEye,
                                   ISVFColorbarSegmentGetter svfColorbarSegmentGetter,
                                   PressToolOptionsFromIniFile pressToolIniOptions,
                                   FileLocationHelper fileLocationHelper)
        {
            // The checks run in parameter order, so a null job is reported before a null
            // clcOptions or clcProcess.
            if (job == null )
            {
                throw new ArgumentNullException("job");
            }
            if (clcOptions == null) 
            {
                throw new ArgumentNullException("clcOptions");
            }
            if (clcProcess == null)
            {
                throw new ArgumentNullException("clcProcess");
            }
           
            // Plain field assignment. Nothing is copied or validated beyond the three checks
            // above.
            m_job                       = job;
            m_bBelreroApplication        = bBelreroApplication;
            _isCapricorn                = isCapricorn;
            m_systemDensityCollectorMap = densityCollectorMap;
            m_systemDensityCollectorMapWithDuds = densityCollectorMapWithDuds;
            m_clcOptions                                       = clcOptions;
            m_clcProcess                                       = clcProcess;
            m_fileWriterCLFFactory                             = fileWriterCLFFactory;
            m_jobAndDensityInfoHolderFactory                   = jobAndDensityInfoHolderFactory;
            _postScanIniFile                            = postScanOptionsIniFile;
            m_fileWriterCLFUtility                             = fileWriterCLFUtility;
            // This must be assigned before the ClearDensityCollectors call below, which uses the
            // factory to create both empty collectors.
            m_densityCollectorHolderfactory                    = densityCollectorHolderfactory;
            m_bIsHandheldSpectroEye                            = bIsHandheldSpectroEye;
            m_svfColorbarSegmentGetter                         = svfColorbarSegmentGetter;
            _pressToolINIOptions                               = pressToolIniOptions;
            _fileLocationHelper                                = fileLocationHelper;

            // Leaves both side snapshots as empty collectors with sheet counts of 0. The info
            // holders are not built here.
            ClearDensityCollectors();
        }
        #endregion

        /// <summary>
        /// Writes the TVF file for the requested side, with the caller's format, from the live
        /// system map (not from a snapshot). It returns false without touching any file when TVF
        /// output is off, and true after a successful write. An exception from the writer
        /// propagates after the writer is closed, so true is never returned in that case.
        /// </summary>
        public bool WriteTVFFile(EValueFileFormat valueFileFormat, bool bIsFront)
        {
            if (!_postScanIniFile.GetIsTVFOnAfterScan())
            {
                return false;
            }

            // An empty or null directory is replaced by the default file-writer directory inside
            // CreateValueFilePathAndName.
            string strTVFFileDirectory = _postScanIniFile.GetTVFFileDirectory();
            // Example: a non-Belrero perfecting job with project "P" and job "J", front side,
            // gives "<dir>\P_J_T.tvf". A one-sided job gives "<dir>\P_J.tvf".
            string strFileSuffix = GetTVFFileSuffix(bIsFront);
            string strFilePathFileName = CreateValueFilePathAndName(strTVFFileDirectory, TVF_EXTENSION, strFileSuffix);


            // Density-only jobs write density values; all other jobs write spectral data. The same
            // rule is used for SVF and PCPO output.
            EDataOutputMode eDataOutputMode = m_job.DensityOnlyJob ? EDataOutputMode.DENSITY : EDataOutputMode.SPECTRAL;

            FileWriterSVF fileWriter = null;
            
             try
             {                
                 // The existing file at the target path is passed to the utility for copying
                 // before a new writer for the same path is created.
                 m_fileWriterCLFUtility.MakeACopyOfFileIfItExists(strFilePathFileName, TVF_EXTENSION);
                 fileWriter = new FileWriterSVF(strFilePathFileName, eDataOutputMode, valueFileFormat, m_systemDensityCollectorMap, m_bIsHandheldSpectroEye, _pressToolINIOptions);
                 // The side comes from the caller's bIsFront rather than from
                 // m_job.IsSheetFront(), so either side can be written regardless of which sheet
                 // is shown.
                 fileWriter.WriteJob(m_job, bIsFront, SheetFlipDeterminer.FlipZonesOnPerfectingDefaultSetting(_isCapricorn, m_bBelreroApplication), m_svfColorbarSegmentGetter, _postScanIniFile.IsTagTVFCalibrationStandard());
                 fileWriter.Flush();
             }
             finally
             {
                 // The writer is null here only if its constructor threw, in which case nothing
                 // was opened by this method.
                 if (fileWriter != null)
                 {
                     fileWriter.Close();
                 }            
             }

             return true; 
        }

        public void ResetJobAndDensityInfoHolders()
        {
            // Clearing must come first so the two Init calls build holders from empty collectors
            // with sheet counts of 0.
            ClearDensityCollectors();
            InitJobAndDensityInfoHolderFront();
            // Does nothing for non-perfecting jobs, which leaves any earlier second holder in
            // place.
            InitJobAndDensityInfoHolderBack();
        }

        /// <summary>
        /// Handler run after a measurement. The two zone arguments are not read here. Each file
        /// type is gated separately, so any combination of SDF, SVF and PCPO can be written for one
        /// scan.
        /// </summary>
        public void OnMeasurementDoneEvent(int iMinPrintedZone, int iMaxPrintedZone)
        {
            if (_postScanIniFile.IsSDFPrintOnAfterScan())
            {
                HandleSdfFileOutput();
            }
            if (_postScanIniFile.IsSVFPrintOnAfterScan())
            {
                HandleSvfFileOutput();
            }
            // PCPO files are written only when both the option is on and the shown side is not in
            // make-ready mode. A false option short-circuits, so the sheet state is not read.
            if (_postScanIniFile.GetIsPCPOOnAfterScan() && IsScanProduction())
            {
                HandleSvfPCPOFileOutput();
            }
            // Must run before the CLF write: HandleClfFileOutput builds its info holders from the
            // holders refreshed here.
            UpdateInternalDensityCollectors();
                
            // Always requests a launch of the CLC process after a scan. The launch still depends
            // on ProduceCLCFile and on this being a Belrero application.
            WriteCLFFileIfEnabled(true, false);       
        }

        /// <summary>
        /// True when the sheet-state mode for the currently shown side is anything other than
        /// EMakeReady.
        /// </summary>
        private bool IsScanProduction()
        {
            return m_job.GetSheetStateMode().GetCurrentMode(m_job.IsSheetFront()) != ESheetState.EMakeReady;
        }

        /// <param name="launchCLCProcess">launches the Belrero CLC process.</param>
        /// <param name="writeBothPerfectingSides">write data for back and front measurement regardless of whether CM is on or off</param>
        public void WriteCLFFileIfEnabled(bool launchCLCProcess, bool writeBothPerfectingSides)
        {
            // Single gate for the post-scan CLF path. When CLF output is off, no holder is rebuilt
            // and no file is touched.
            if (ShouldWriteCLFFile())
            {
                HandleClfFileOutput(launchCLCProcess, writeBothPerfectingSides);
            }
        }
        #region ICLFFileWriter Members

        /// <summary>
        /// Explicit CLF write. For a perfecting job in continuous mode, only the back info holder
        /// is rebuilt, and only when bProcessBackSide is set; the front holder is reused as last
        /// built. Otherwise the holder for the currently shown side is rebuilt. Unlike
        /// WriteCLFFileIfEnabled, no check for taken scans is made here, and a launch of the CLC
        /// process is always requested.
        /// </summary>
        public void WriteCLFFile(bool bProcessBackSide)
        {
            if (ShouldWriteCLFFile())
            {
                bool isPerfecting               = m_job.IsPerfecting();
                bool isContinuousMeasurementModeOn = _postScanIniFile.IsContinuousMeasurementModeOn();
                // The press type is read once and decides whether the front or the back side gets
                // the first-side starting column.
                EPressType ePressType = m_job.Press.GetPressType();

                // The second operand is just the continuous mode flag being true.
                if (isPerfecting && isContinuousMeasurementModeOn != false)
                {
                    if (bProcessBackSide)
                    {
                        // Example: on a normal perfecting press the back side is not first. On
                        // PRESS_PERFECTING_REVERSE it is first, so it gets the first-side starting
                        // column.
                        bool bIsFirstSideWrittenInCLFFile = IsFirstSideWrittenInCLFFile(false, ePressType);

                        m_jobAndDensityInfoHolderSecond = m_jobAndDensityInfoHolderFactory.CreateJobAndDensityInfoHolder(m_job, 
                                                                                                                          m_densityCollectorHolderBack, 
                                                                                                                          m_fileWriterCLFUtility.GetStartingColumnNumberPerSide(m_job, bIsFirstSideWrittenInCLFFile),
                                                                                                                          false);
                    }
                }
                else
                {
                    // For a one-sided job this still follows the shown side. The private
                    // WriteCLFFile then writes only the first holder for one-sided jobs.
                    if (m_job.IsSheetFront())
                    {
                        bool bIsFirstSideWrittenInCLFFile = IsFirstSideWrittenInCLFFile(true, ePressType);

                        m_jobAndDensityInfoHolderFirst = m_jobAndDensityInfoHolderFactory.CreateJobAndDensityInfoHolder(m_job,
                                                                                                                        m_densityCollectorHolderFront,
                                                                                                                        m_fileWriterCLFUtility.GetStartingColumnNumberPerSide(m_job, bIsFirstSideWrittenInCLFFile),
                                                                                                                        true);
                    }
                    else
                    {
                        bool bIsFirstSideWrittenInCLFFile = IsFirstSideWrittenInCLFFile(false, ePressType);
                        
                        m_jobAndDensityInfoHolderSecond = m_jobAndDensityInfoHolderFactory.CreateJobAndDensityInfoHolder(m_job, 
                                                                                                                          m_densityCollectorHolderBack,
                                                                                                                          m_fileWriterCLFUtility.GetStartingColumnNumberPerSide(m_job, bIsFirstSideWrittenInCLFFile),
                                                                                                                          false);
                    }
                }
                
                // processBackSide carries bProcessBackSide. writeBothPerfectingSides is false, so
                // in continuous mode a request with bProcessBackSide false writes only the shown
                // side.
                WriteCLFFile(isContinuousMeasurementModeOn, 
                             isPerfecting, 
                             bProcessBackSide,
                             true,
                             false);

            }
        }
        #endregion

        #region Event handling
        /// <summary>
        /// Writes the SVF file for the shown side from the live system map in plain SVF format. The
        /// name is built like the TVF name but without the _T or _B suffix, so a perfecting job's
        /// front and back share one SVF path.
        /// </summary>
        private void HandleSvfFileOutput()
        {
            string strSVFFileDirectory = _postScanIniFile.GetSVFFileDirectory();
            string strFilePathFileName = CreateValueFilePathAndName(strSVFFileDirectory, SVF_EXTENSION);            
            EDataOutputMode eDataOutputMode = m_job.DensityOnlyJob ? EDataOutputMode.DENSITY : EDataOutputMode.SPECTRAL;

            FileWriterSVF fileWriter = null;
            try
            {
                // The previous file is passed for copying before the new writer is created.
                m_fileWriterCLFUtility.MakeACopyOfFileIfItExists(strFilePathFileName, SVF_EXTENSION);
                fileWriter = new FileWriterSVF(strFilePathFileName, eDataOutputMode, EValueFileFormat.SVF, m_systemDensityCollectorMap, m_bIsHandheldSpectroEye, _pressToolINIOptions);
               
                // Whether the calibration standard is tagged is chosen by the SVF-specific option,
                // separately from the TVF and PCPO tag options.
                fileWriter.WriteJob(m_job, m_job.IsSheetFront(), SheetFlipDeterminer.FlipZonesOnPerfectingDefaultSetting(_isCapricorn, m_bBelreroApplication), m_svfColorbarSegmentGetter, _postScanIniFile.IsTagSVFCalibrationStandard());
                fileWriter.Flush();
                
            }
            finally
            {
                if (fileWriter != null)
                {
                    fileWriter.Close();
                }              
            }
        }

        /// <summary>
        /// Writes the PCPO SVF file, which uses the map that includes duds and the
        /// SVFPrintCheckPrintOptimizer format. Each sheet count gets its own file, so earlier files
        /// are not overwritten by later sheets.
        /// </summary>
        private void HandleSvfPCPOFileOutput()
        {
            string pcpoDirectory = _postScanIniFile.GetPCPODirectory();    
            // The number in the name is the count of sheets in the sheets model at write time.
            int sheetNumber = m_job.GetSheetsModelVisitor().GetNumOfElement();
            // Note the order: job name first, then project. Example: job "J", project "P" and 7
            // sheets give "J_P_007.svf". Unlike the SVF and TVF names, this name is not passed
            // through ConvertToValidFilename.
            string pcpoFileName = string.Format("{0}_{1}_{2}{3}",
                                                m_job.GetJobName(),
                                                m_job.GetProjectName(),
                                                GetSheetNumber(sheetNumber),
                                                SVF_EXTENSION
                                  );
            // Path.Combine adds a separator only when needed. An empty directory leaves a bare
            // relative file name.
            string filePathFileName = Path.Combine(pcpoDirectory, pcpoFileName);
            EDataOutputMode eDataOutputMode = m_job.DensityOnlyJob ? EDataOutputMode.DENSITY : EDataOutputMode.SPECTRAL;

            FileWriterSVF fileWriter = null;
            try
            {
                m_fileWriterCLFUtility.MakeACopyOfFileIfItExists(filePathFileName, SVF_EXTENSION);
                fileWriter = new FileWriterSVF(filePathFileName, eDataOutputMode, EValueFileFormat.SVFPrintCheckPrintOptimizer, m_systemDensityCollectorMapWithDuds, m_bIsHandheldSpectroEye, _pressToolINIOptions);

                fileWriter.WriteJob(m_job, m_job.IsSheetFront(), SheetFlipDeterminer.FlipZonesOnPerfectingDefaultSetting(_isCapricorn, m_bBelreroApplication), m_svfColorbarSegmentGetter, _postScanIniFile.IsTagPCPOCalibrationStandard());
                fileWriter.Flush();

            }
            finally
            {
                if (fileWriter != null)
                {
                    fileWriter.Close();
                }
            }
        }

        /// <summary>
        /// Pads to at least three digits without truncating. Examples: 7 gives "007", 42 gives
        /// "042", 1234 stays "1234".
        /// </summary>
        private static string GetSheetNumber(int number)
        {
            return string.Format("{0:000}", number);
        }

        /// <summary>
        /// Writes one SDF record for the most recently added sheet, in append or start mode as
        /// configured. If a file name is configured it is used as given. Otherwise the name is
        /// built from the project and job names in the configured directory.
        /// </summary>
        private void HandleSdfFileOutput()
        {
            string strSDFFileDirectory = _postScanIniFile.GetSDFJobPath();
            // A configured directory that does not exist on disk is dropped rather than created.
            if (!Directory.Exists(strSDFFileDirectory))
            {
                strSDFFileDirectory = String.Empty; // Directory doesnt exist, use empty string
            }
            string strSDFFileName = _postScanIniFile.GetSDFFileName(); // Get fullpath
            
            // Example of the built name: project "P" and job "J" give "P_J.sdf", made valid, then
            // placed in the directory if one remains.
            if (String.IsNullOrEmpty(strSDFFileName))
            {
                strSDFFileName = m_job.Project + "_" + m_job.GetJobName() + ".sdf";
                strSDFFileName = AlraLio.IO.File.ConvertToValidFilename(strSDFFileName);
                // An empty directory leaves the built name relative. A configured file name skips
                // this whole block, including the validity conversion.
                if (0 < strSDFFileDirectory.Length)
                {
                    strSDFFileName = Path.Combine(strSDFFileDirectory, strSDFFileName);
                }
            }
            
            bool bFileWriterIsInApppendMode = _postScanIniFile.IsSDFAppendMode();
            bool bIsStartMode = _postScanIniFile.IsSDFPrintStartMode();

            FileWriterSDF fileWriter = null;
            try
            {
                // The copy is requested in both append and overwrite mode.
                m_fileWriterCLFUtility.MakeACopyOfFileIfItExists(strSDFFileName, ".sdf");
                fileWriter = new FileWriterSDF(strSDFFileName, bFileWriterIsInApppendMode, bIsStartMode, m_job.Project, m_job, m_job.GetJobName(),
                                                m_job.GetDensityStatus(), m_systemDensityCollectorMap, m_job, _postScanIniFile);
                

                IModel sheetsModel = m_job.GetSheetsModelVisitor();
                // The element count is also passed below as the sheet number of the record
                // written.
                int iNumSheets = sheetsModel.GetNumOfElement();
                // The last element (index count - 1) is the sheet written. Nothing is written or
                // flushed unless that element casts to Sheet.
                Sheet lastSheet = sheetsModel.GetElement(iNumSheets - 1) as Sheet;
                if (lastSheet != null)
                {
                    // The flip determiner is built per write from the colorbar location, press
                    // type, shown side, flip default and press tool options. Paper density and
                    // sheet width are read from the job at this point.
                    fileWriter.WriteSheet(lastSheet, 
                                          iNumSheets, 
                                          m_job.GetPaperColorData().GetDensity(), 
                                            new SheetFlipDeterminer(m_job.GetColorbarLocation(), m_job.Press.GetPressType(), m_job.IsSheetFront(), SheetFlipDeterminer.FlipZonesOnPerfectingDefaultSetting(_isCapricorn, m_bBelreroApplication), _pressToolINIOptions), 
                                          m_job.GetPressSheet().GetSheetWidth());
                                          
                    fileWriter.Flush();
                }
            }
            finally
            {
                if (fileWriter != null)
                {
                    // Runs even when writing throws, so the writer is closed before the exception
                    // leaves the method.
                    fileWriter.Close();
                }              
            }
        }
        #endregion

        /// <summary>
        /// Takes a snapshot of the system map for the side just measured. A perfecting job stores
        /// the sheet count with it and drops the other side's snapshot if that one belongs to
        /// another sheet count. A one-sided job refreshes only the front snapshot and leaves the
        /// sheet counts as they are.
        /// </summary>
        private void UpdateInternalDensityCollectors()
        {
            bool isPerfecting = m_job.IsPerfecting();
            if (isPerfecting)
            {
                // Example: front measured at count 3 leaves front = 3. Back measured at count 3
                // sets back = 3, and both are kept. The next front at count 4 sets front = 4, and
                // the back snapshot (3) is replaced by an empty collector.
                int iNumOfSheets = m_fileWriterCLFUtility.GetNumberOfSheets(m_job);
                if (m_job.IsSheetFront())
                {
                    m_densityCollectorHolderFront   = m_densityCollectorHolderfactory.CreateDensityCollectorHolder(m_systemDensityCollectorMap);
                    m_densityCollectorFrontSheetNumber = iNumOfSheets;
                }
                else
                {
                    m_densityCollectorHolderBack = m_densityCollectorHolderfactory.CreateDensityCollectorHolder(m_systemDensityCollectorMap);
                    m_densityCollectorBackSheetNumber  = iNumOfSheets;
                }
                // Must follow the assignment above. The side just stored always matches and
                // survives, so only the opposite side can be cleared.
                ClearInternalDensityCollectorsIfSheetNumberChanged(iNumOfSheets);
            }
            else
            {
                m_densityCollectorHolderFront = m_densityCollectorHolderfactory.CreateDensityCollectorHolder(m_systemDensityCollectorMap);
            }
            
        }

        /// <summary>
        /// Replaces a side's holder with an empty collector when its recorded count differs from
        /// sheetNumber. The recorded counts themselves are not changed.
        /// </summary>
        private void ClearInternalDensityCollectorsIfSheetNumberChanged(int sheetNumber)
        {
            if (m_densityCollectorFrontSheetNumber != sheetNumber)
            {
                m_densityCollectorHolderFront = m_densityCollectorHolderfactory.CreateEmptyDensityCollector();
            }
            if (m_densityCollectorBackSheetNumber != sheetNumber)
            {
                m_densityCollectorHolderBack = m_densityCollectorHolderfactory.CreateEmptyDensityCollector();
            }
        }


        /// <summary>
        /// Decides which side gets the first-side CLF starting column. On PRESS_PERFECTING_REVERSE
        /// the back side comes first. On every other press type the front comes first.
        /// </summary>
        private static bool IsFirstSideWrittenInCLFFile(bool isSheetFront, EPressType pressType)
        {
            if (pressType == EPressType.PRESS_PERFECTING_REVERSE)
            {
                // Examples: front on reverse gives false, back on reverse gives true.
                return !isSheetFront;
            }

            return isSheetFront;
        }
  

        

        /// <summary>
        /// Rebuilds the front info holder from the current front collector. The column still
        /// depends on the press type, but the holder is always flagged as front.
        /// </summary>
        private void InitJobAndDensityInfoHolderFront()
        {
            EPressType ePressType = m_job.Press.GetPressType();
            bool isFirst = IsFirstSideWrittenInCLFFile(true, ePressType);
            m_jobAndDensityInfoHolderFirst = m_jobAndDensityInfoHolderFactory.CreateJobAndDensityInfoHolder(m_job, 
                                                                                                            m_densityCollectorHolderFront, 
                                                                                                            m_fileWriterCLFUtility.GetStartingColumnNumberPerSide(m_job, isFirst),
                                                                                                            true);
        }

        private void InitJobAndDensityInfoHolderBack()
        {
            // One-sided jobs have no back holder, so nothing is built for them.
            if (m_job.IsPerfecting())
            {
                EPressType pressType = m_job.Press.GetPressType();
                bool isFirst = IsFirstSideWrittenInCLFFile(false, pressType);
                m_jobAndDensityInfoHolderSecond = m_jobAndDensityInfoHolderFactory.CreateJobAndDensityInfoHolder(m_job, 
                                                                                                                 m_densityCollectorHolderBack, 
                                                                                                                 m_fileWriterCLFUtility.GetStartingColumnNumberPerSide(m_job, isFirst),
                                                                                                                 false);
            }
        }

        /// <summary>
        /// Rebuilds the info holder for the shown side from its latest snapshot, and also the other
        /// side's holder when writeBothPerfectingSides is set. It then writes the CLF only when
        /// IsCLFFileReadyToWrite agrees. For a deferred front side, the rebuilt holder is kept in
        /// its field for the later back write.
        /// </summary>
        private void HandleClfFileOutput(bool launchCLCProcess, bool writeBothPerfectingSides)
        {
            bool isPerfecting = m_job.IsPerfecting();
            EPressType ePressType = m_job.Press.GetPressType();

            
            // Perfecting jobs tie the holder to the shown side. One-sided jobs always use the
            // front holder.
            if (isPerfecting)
            {
                if (m_job.IsSheetFront())
                {
                    bool bIsFirstSideWrittenInCLFFile = IsFirstSideWrittenInCLFFile(true, ePressType);
                    // Example from the tests: the utility returns 1 for the front and 24 for the
                    // back. The value is forwarded unchanged to CreateJobAndDensityInfoHolder.
                    int startingColumnForSide = m_fileWriterCLFUtility.GetStartingColumnNumberPerSide(m_job, bIsFirstSideWrittenInCLFFile);

                    m_jobAndDensityInfoHolderFirst = m_jobAndDensityInfoHolderFactory.CreateJobAndDensityInfoHolder(m_job,
                                                                                                                     m_densityCollectorHolderFront,
                                                                                                                     startingColumnForSide,
                                                                                                                     true);
                    
                    if (writeBothPerfectingSides)
                    {
                        // Rebuilds the back holder from whatever back snapshot is held now, which
                        // may be the empty collector.
                        InitJobAndDensityInfoHolderBack();
                    }
                }
                else
                {
                    bool bIsFirstSideWrittenInCLFFile = IsFirstSideWrittenInCLFFile(false, ePressType);
                    m_jobAndDensityInfoHolderSecond = m_jobAndDensityInfoHolderFactory.CreateJobAndDensityInfoHolder(m_job, 
                                                                                                                     m_densityCollectorHolderBack,
                                                                                                                     m_fileWriterCLFUtility.GetStartingColumnNumberPerSide(m_job, bIsFirstSideWrittenInCLFFile),
                                                                                                                     false);
                    if (writeBothPerfectingSides)
                    {
                        // Rebuilds the front holder from the current front snapshot, which may
                        // have been replaced by an empty collector.
                        InitJobAndDensityInfoHolderFront();
                    }
                }
            }
            else // not perfecting
            {
                // One-sided jobs always get the first-side column (true), whatever the press type.
                m_jobAndDensityInfoHolderFirst = m_jobAndDensityInfoHolderFactory.CreateJobAndDensityInfoHolder(m_job, 
                                                                                                                 m_densityCollectorHolderFront,
                                                                                                                m_fileWriterCLFUtility.GetStartingColumnNumberPerSide(m_job, true),
                                                                                                                 true);
            }

            bool isContinuousMeasurementModeOn = _postScanIniFile.IsContinuousMeasurementModeOn();
            
            // When this is false the holders are still updated, but no file is written and no
            // process is started.
            if (IsCLFFileReadyToWrite(isPerfecting, writeBothPerfectingSides, isContinuousMeasurementModeOn))
            {
                // processBackSide is true on this path. So a perfecting job in continuous mode
                // that reaches here always writes both holders.
                WriteCLFFile(isContinuousMeasurementModeOn, 
                             isPerfecting, 
                             true,  
                             launchCLCProcess,
                             writeBothPerfectingSides);
            }
        }

        /// <summary>
        /// True only once the sheets model has at least one element. It is then true when both
        /// sides are forced, the job is one-sided, continuous mode is off, or the back side is
        /// shown. Example: perfecting, continuous mode, front shown, not forced gives false, and
        /// the front waits for the back scan.
        /// </summary>
        private bool IsCLFFileReadyToWrite(bool isPerfecting, bool writeBothPerfectingSides, bool isContinuousMeasurementModeOn)
        {
            bool jobHasScans = HasScanBeenTaken();
            // Short-circuit order matters. IsSheetFront is read only when scans exist, the job is
            // perfecting, continuous mode is on and both sides are not forced.
            return jobHasScans && (writeBothPerfectingSides || (!isPerfecting || !isContinuousMeasurementModeOn || !m_job.IsSheetFront()));
        }

        private bool HasScanBeenTaken()
        {
            // The sheets model element count doubles as the number of scans taken. Zero means
            // nothing has been measured.
            return m_job.GetSheetsModelVisitor().GetNumOfElement() > 0;
        }

        private bool ShouldWriteCLFFile()
        {
            // Only the IsCLFOnAfterScan setting controls CLF output. Neither WriteCLFFile nor
            // WriteCLFFileIfEnabled goes further when it is false.
            return _postScanIniFile.IsCLFOnAfterScan();
        }


        private void ClearDensityCollectors()
        {
            // Empty collectors stand for "no measurement yet". Setting the counts to 0 makes any
            // later non-zero sheet count differ from them.
            m_densityCollectorHolderFront   = m_densityCollectorHolderfactory.CreateEmptyDensityCollector();
            m_densityCollectorFrontSheetNumber = 0;
            m_densityCollectorHolderBack = m_densityCollectorHolderfactory.CreateEmptyDensityCollector();
            m_densityCollectorBackSheetNumber  = 0;
        }

        /// <param name="isContinuousMeasurementModeOn">
        /// determines if the PPF or whatever file writer has been 
        /// instantiated with job perfecting job objects, or job 
        /// objects which represent two up single sided easy sheet 
        /// layouts
        /// </param>
        /// <param name="isPerfecting">
        /// whether the job is a perfecting job
        /// </param>
        /// <param name="processBackSide">whether the back side is processed</param>
        /// <param name="launchCLCProcess">will call the Belrero CLC process</param>
        /// <param name="writeBothPerfectingSides">write out data from both measurement modes regardless of continuous measurement mode setting</param>
        private void WriteCLFFile(bool isContinuousMeasurementModeOn, bool isPerfecting, bool  processBackSide, bool launchCLCProcess, bool writeBothPerfectingSides)
        {
            // Gets the CLF name, stores it on the CLC options, has the old file copied, and writes
            // through a new writer from the factory. For perfecting jobs, both holders are passed
            // when both sides are forced, or when continuous mode is on and the back side is being
            // processed. Otherwise only the shown side's holder is passed, with null for the
            // other. One-sided jobs pass the first holder only.
            string filename = m_fileWriterCLFUtility.GetClfFilename(m_job, _postScanIniFile);
            // Set on every write, so the tests see the name even when the process is not launched.
            m_clcOptions.CLCFile  = filename;

            m_fileWriterCLFUtility.MakeACopyOfFileIfItExists(filename, ".clf");
            IFileWriterCLF fileWriter = m_fileWriterCLFFactory.CreateFileWriterCLF(m_fileWriterCLFUtility, _postScanIniFile);



            if (isPerfecting)
            {
                if (writeBothPerfectingSides || (isContinuousMeasurementModeOn && (processBackSide != false)))
                {
                    // Holders are taken from the fields as last assigned. If one side was never
                    // built, null is passed in its place.
                    fileWriter.Write(filename, m_job, m_jobAndDensityInfoHolderFirst, m_jobAndDensityInfoHolderSecond, isContinuousMeasurementModeOn);
                }
                else
                {
                    // Here the shown side, not processBackSide, picks which single holder is
                    // written.
                    if (m_job.IsSheetFront())
                    {
                        fileWriter.Write(filename, m_job, m_jobAndDensityInfoHolderFirst, null, isContinuousMeasurementModeOn);
                    }
                    else
                    {
                        fileWriter.Write(filename, m_job, null, m_jobAndDensityInfoHolderSecond, isContinuousMeasurementModeOn);
                    }
                }
            }
            else // one sided jobs
            {
                fileWriter.Write(filename, m_job, m_jobAndDensityInfoHolderFirst, null, isContinuousMeasurementModeOn);
            }

            // The CLC process runs only when all three conditions hold: the caller asked for it,
            // the options produce a CLC file, and this is a Belrero application.
            if (launchCLCProcess && m_clcOptions.ProduceCLCFile && m_bBelreroApplication )
            {
                // Reached only when the caller requested a launch, ProduceCLCFile is true and
                // m_bBelreroApplication is set. The tests check each of the three conditions.
                m_clcProcess.Go();
            }
        }

        /// <summary>
        /// Perfecting jobs get "_T" for the front and "_B" for the back. One-sided jobs get no
        /// suffix, so their two sides would share one TVF path.
        /// </summary>
        private string GetTVFFileSuffix(bool bIsFront)
        {
            if (m_job.IsPerfecting())
            {
                return bIsFront ? "_T" : "_B";
            }
            return "";
        }

        

        /// <summary>
        /// Overload used for SVF output. It passes an empty suffix, so SVF names never carry _T or
        /// _B.
        /// </summary>
        private string CreateValueFilePathAndName(string strSVFFileDirectory, string strExtension)
        {
            return CreateValueFilePathAndName(strSVFFileDirectory, strExtension, "");
        }

        /// <summary>
        /// An empty or null directory falls back to the default file-writer directory. Belrero
        /// applications always use the fixed name "belrero" plus the suffix. Other applications use
        /// "&lt;project&gt;_&lt;job&gt;&lt;suffix&gt;&lt;ext&gt;", made valid as a file name.
        /// Example: project "P", job "J", suffix "_B" gives "&lt;dir&gt;\P_J_B.tvf".
        /// </summary>
        private string CreateValueFilePathAndName(string strSVFFileDirectory, string strExtension, string strFileSuffix)
        {

            if (String.IsNullOrEmpty(strSVFFileDirectory))
            {
                // Only this value is taken from the helper. The Belrero and non-Belrero branches
                // below both use the result.
                strSVFFileDirectory = GetDefaultFileWriterDirectory();
            }

            string filepath;
            if (m_bBelreroApplication)
            {
                // BELRERO_FILENAME already starts with a backslash, so no separator is added here.
                filepath = strSVFFileDirectory + BELRERO_FILENAME + strFileSuffix + strExtension;

            }
            else
            {
                // The extension is part of the string passed to ConvertToValidFilename, so it goes
                // through the same conversion as the names.
                string strFilePathFileName = m_job.Project + "_" + m_job.GetJobName() + strFileSuffix + strExtension;
                // Only the file name goes through ConvertToValidFilename. The directory is joined
                // afterwards as given.
                strFilePathFileName = AlraLio.IO.File.ConvertToValidFilename(strFilePathFileName);


                filepath = strSVFFileDirectory + "\\" + strFilePathFileName;

            }
            return filepath;
        }

        /// <summary>
        /// Delegates to FileLocationHelper. It is called only when the configured directory is null
        /// or empty.
        /// </summary>
        private string GetDefaultFileWriterDirectory()
        {
            return _fileLocationHelper.GetFileWriterDirectory();
        }

        /// <summary>
        /// Class to test the <see cref="FileWriterVisitor"/> class
        /// </summary> 
        [TestFixture]
        public class FileWriterVisitorTest
        {
        #region Fields
            /// <summary>
            /// Created by CreateAndExpectConstructorCLF or TestConstruction. Being nested, the
            /// fixture can read the visitor's private fields such as m_job.
            /// </summary>
            public FileWriterVisitor m_fileWriterVisitor = null;
            /// <summary>
            /// Job double from the CLF writer's test fixture. Only the construction tests use it;
            /// the CLF tests use m_jobPerfectingMock instead.
            /// </summary>
            public Job m_jobMock                         = null;
            public DensityCollectorMap m_systemDensityCollectorMap       = null;
            public DensityCollectorMap m_densityCollectorWithDudsMap     = null;
            public DensityCollector m_systemDensityCollector1            = null;

            /// <summary>
            /// Hand-written doubles rather than DynamicMocks, so tests can read CLCFileValue and
            /// GoCalled directly after a call.
            /// </summary>
            public CLCProcessMock m_clcProcessMock       = null;
            public CLCOutputOptionsMock m_clcOptionsMock = null;

            /// <summary>
            /// Dynamic mock of JobPerfecting. Its instance is cast to Job and drives IsPerfecting,
            /// IsSheetFront, Press and GetSheetsModelVisitor.
            /// </summary>
            private DynamicMock m_jobPerfectingMock;
            private DynamicMock m_pressMock;
            public   DynamicMock m_densityCollectorHolderFactoryMock;
            private DynamicMock m_fileWriterCLFFactoryMock;
            private DynamicMock m_jobAndDensityInfoHolderFactoryMock;
            private DynamicMock m_postScanOptionsMock;
            private DynamicMock m_fileWriterCLFUtilityMock;
            /// <summary>
            /// Real holders used only as identity tokens: the factory mock returns them and the
            /// writer mock's Write expectation matches them.
            /// </summary>
            private JobAndDensityInfoHolder m_jobAndDensityInfoHolderFront;
            private JobAndDensityInfoHolder m_jobAndDensityInfoHolderBack;
            /// <summary>
            /// The instances the holder factory mock returns for the front and back collectors.
            /// CreateJobAndDensityInfoHolder expectations use them to check which collector each
            /// side used.
            /// </summary>
            private DynamicMock m_densityCollectorMapFrontMock;
            private DynamicMock m_densityCollectorMapBackMock;
            private DynamicMock sheetsModelMock;
            private DynamicMock m_pressToolOptionsMock;
            private DynamicMock m_fileLocationHelper;
        #endregion

            #region Setup/Teardown
            /// <summary>
            /// Sets up test fixture
            /// </summary> 
            [SetUp]
            public void SetUp()
            {
                // Every mock is created new before each test, so expectations left over from one
                // test cannot leak into the next.
                m_jobMock = new FileWriterCLF.FileWriterCLFTest.JobMock();
                m_systemDensityCollectorMap       = new DensityCollectorMap();
                m_densityCollectorWithDudsMap     = new DensityCollectorMap();
                m_clcOptionsMock = new CLCOutputOptionsMock();
                m_clcProcessMock = new CLCProcessMock();




                m_jobPerfectingMock               = new DynamicMock(typeof (JobPerfecting));
                m_pressMock                       = new DynamicMock(typeof(Press));
                m_densityCollectorMapFrontMock    = new DynamicMock(typeof(IDensityCollectorHolder));
                m_densityCollectorMapBackMock     = new DynamicMock(typeof(IDensityCollectorHolder));
                m_densityCollectorHolderFactoryMock  = new DynamicMock(typeof(DensityCollectorMap.DensityCollectorHolderFactory));
                m_fileWriterCLFFactoryMock           = new DynamicMock(typeof(FileWriterCLFFactory));
                m_jobAndDensityInfoHolderFactoryMock = new DynamicMock(typeof(JobAndDensityInfoHolderFactory));
                m_postScanOptionsMock         = new DynamicMock(typeof(IPostScanOptions));
                m_fileWriterCLFUtilityMock           = new DynamicMock(typeof(FileWriterCLFUtility));
                sheetsModelMock                      = new DynamicMock(typeof(SheetsModel));
                m_pressToolOptionsMock = new DynamicMock(typeof(PressToolOptionsFromIniFile));
                m_fileLocationHelper = new DynamicMock(typeof(FileLocationHelper));
                // Real objects, not mocks. Only their references matter.
                m_jobAndDensityInfoHolderFront = new JobAndDensityInfoHolder();
                m_jobAndDensityInfoHolderBack = new JobAndDensityInfoHolder();
            }

            /// <summary>
            /// Cleans up test fixture
            /// </summary> 
            [TearDown]
            public void TearDown()
            {
                // Each Verify fails the test if an expected call was not made. The writer mocks
                // made per write are verified inside the tests, not here.
                m_jobPerfectingMock.Verify();
                m_densityCollectorMapFrontMock.Verify();
                m_densityCollectorMapBackMock.Verify();
                m_pressMock.Verify();
                m_densityCollectorHolderFactoryMock.Verify();
                m_fileWriterCLFFactoryMock.Verify();
                m_postScanOptionsMock.Verify();
                m_fileWriterCLFUtilityMock.Verify();

                m_jobAndDensityInfoHolderFactoryMock.Verify();
                sheetsModelMock.Verify();
                m_pressToolOptionsMock.Verify();
                m_fileLocationHelper.Verify();
            }

            #endregion

        #region Tests
            /// <summary>
            /// Test Construction
            /// </summary> 
            [Test]
            public void TestConstruction()
            {

                // Most collaborators are null. The constructor accepts that because only job,
                // clcOptions and clcProcess are checked, and the density factory is created by the
                // public overload.
                m_fileWriterVisitor = new FileWriterVisitor(m_jobMock, 
                                                            true, 
                                                            false, 
                                                            m_clcOptionsMock, 
                                                            m_clcProcessMock, 
                                                            m_systemDensityCollectorMap, 
                                                            m_densityCollectorWithDudsMap, 
                                                            null,
                                                            null,
                                                            null,
                                                            null,
                                                            false,
                                                            null,
                                                            (PressToolOptionsFromIniFile)m_pressToolOptionsMock.MockInstance,
                                                            (FileLocationHelper)m_fileLocationHelper.MockInstance);
                Assert.AreSame(null, null);
                // m_job is private and readonly, but the nested fixture can read it.
                Assert.IsNotNull(m_fileWriterVisitor.m_job);
                Assert.AreSame(m_jobMock, m_fileWriterVisitor.m_job);
            }

            /// <summary>
            /// The test passes only if construction throws ArgumentNullException. The null job is
            /// the first argument checked.
            /// </summary>
            [ExpectedException(typeof(ArgumentNullException))]
            [Test]
            public void TestConstructorNullJob()
            {
                new FileWriterVisitor(null, 
                                      true, 
                                      false, 
                                      m_clcOptionsMock, 
                                      m_clcProcessMock, 
                                      new DensityCollectorMap(), 
                                      new DensityCollectorMap(), 
                                      null,
                                      null,
                                      null,
                                      null,
                                      false,
                                      null,
                                      (PressToolOptionsFromIniFile)m_pressToolOptionsMock.MockInstance,
                                      (FileLocationHelper)m_fileLocationHelper.MockInstance);
            }



            /// <summary>
            /// Test CLF output disabled settings
            /// </summary>
            [Test]
            public void TestCLFOutputDisabled()
            {
                // CLF output is off. The measurement handler still takes a one-sided snapshot,
                // then stops at the CLF gate without reading the continuous mode flag.
                CreateAndExpectConstructorCLF();
                SetupCheckSDFAndSVFNotEnabled();
                // With isPerfecting false, only IsPerfecting and one front
                // CreateDensityCollectorHolder call are expected.
                ExpectUpdateInternalDensityCollectors(false, true, false, true);
                m_postScanOptionsMock.ExpectAndReturn("IsCLFOnAfterScan", false);
                // Asserts that the CLF gate short-circuits before any perfecting or
                // continuous-mode logic runs.
                m_postScanOptionsMock.ExpectNoCall("IsContinuousMeasurementModeOn");
                
                m_fileWriterVisitor.OnMeasurementDoneEvent(-1, -1);
            }

            [Test]
            public void TestNoMeasuredData()
            {
                // With zero sheets in the model, HasScanBeenTaken is false. The front holder is
                // built, but no file name, writer or readiness IsSheetFront call is expected.
                CreateAndExpectConstructorCLF();
                SetupCheckSDFAndSVFNotEnabled();
                SetupCLFOnAndDensityOnly(false);
                // The final false selects the branch with no scans, where GetNumOfElement returns
                // 0.
                ExpectHandleClfFileOutput(true, EPressType.PRESS_PERFECTING, true, 1, false);
                
                m_fileWriterVisitor.WriteCLFFileIfEnabled(true, false);
            }
            /// <summary>
            /// Test CLF output enabled settings with Print Option set to Density Only and PRESS_PERFECTING
            /// </summary>
            [Test]
            public void TestCLFOutputEnabledPerfectingWithContinuousMode()
            {
                // Two scans in continuous mode. The front scan only prepares the front holder. The
                // back scan builds the back holder and writes both in one CLF file.
                CreateAndExpectConstructorCLF();
                SetupCheckSDFAndSVFNotEnabled();

                SetupCLFOnAndDensityOnly(false);

                

                // The first event snapshots the front, clears the back (its count 0 differs from
                // 1), builds the front holder, and then IsCLFFileReadyToWrite returns false.
                ExpectOnMeasurementDoneEventCLFContinuousMeasurementFrontSideScan();
                m_fileWriterVisitor.OnMeasurementDoneEvent(-1, -1);


                // On the back scan the front count already equals 1, so the front snapshot is kept
                // and the back is not cleared again.
                ExpectUpdateInternalDensityCollectors(true, false, false, false);
                // 2*10+4 = 24 is only the column the utility mock returns. The test checks that it
                // reaches CreateJobAndDensityInfoHolder unchanged.
                ExpectHandleClfFileOutput(true, EPressType.PRESS_PERFECTING, false, (2*10+4));

                string clfFilename;
                Mock writeCLFFile2 = ExpectWriteCLFFile(out clfFilename, m_jobAndDensityInfoHolderFront, m_jobAndDensityInfoHolderBack, true);
                m_clcOptionsMock.ProduceCLCFileValue = false;
                // ProduceCLCFile is false, so CLCFile is set but Go must not run even though a
                // launch was requested.
                m_fileWriterVisitor.OnMeasurementDoneEvent(-1, -1);
                Assert.AreEqual(clfFilename, m_clcOptionsMock.CLCFileValue);
                Assert.IsFalse(m_clcProcessMock.GoCalled);

                writeCLFFile2.Verify();
            }

            /// <summary>
            /// Test CLF output enabled settings with Print Option set to Density Only and PRESS_PERFECTING
            /// </summary>
            [Test]
            public void TestWriteCLFFileIfEnabledCLFOutputEnabledPerfectingWithContinuousModeDontLaunchCLC()
            {
                // Calls WriteCLFFileIfEnabled directly, so no snapshot is taken. The holders are
                // built from the two empty collectors the constructor created, which are the front
                // and back mock instances.
                CreateAndExpectConstructorCLF();
                SetupCheckSDFAndSVFNotEnabled();

                SetupCLFOnAndDensityOnly(false);

                // The front call defers, because the job is perfecting, continuous mode is on and
                // the front is shown.
                ExpectHandleClfFileOutput(true, EPressType.PRESS_PERFECTING, true, 1);
                m_fileWriterVisitor.WriteCLFFileIfEnabled(false, false);


                ExpectHandleClfFileOutput(true, EPressType.PRESS_PERFECTING, false, (2 * 10 + 4));

                string clfFilename;
                Mock writeCLFFile2 = ExpectWriteCLFFile(out clfFilename, m_jobAndDensityInfoHolderFront, m_jobAndDensityInfoHolderBack, true);
                // ProduceCLCFile is true and the visitor is Belrero, so only the false launch flag
                // keeps Go from running.
                m_clcOptionsMock.ProduceCLCFileValue = true;
                Assert.IsFalse(m_clcProcessMock.GoCalled);
                m_fileWriterVisitor.WriteCLFFileIfEnabled(false, false);
                Assert.AreEqual(clfFilename, m_clcOptionsMock.CLCFileValue);
                Assert.IsFalse(m_clcProcessMock.GoCalled);

                writeCLFFile2.Verify();
            }

            [Test]
            public void TestWriteCLFFileIfEnabledCLFOutputEnabledPerfectingWithContinuousModeLaunchCLC()
            {
                // Same two calls as the previous test, but the second requests a launch. With
                // ProduceCLCFile true and Belrero true, all three conditions hold and Go runs.
                CreateAndExpectConstructorCLF();
                SetupCheckSDFAndSVFNotEnabled();

                SetupCLFOnAndDensityOnly(false);

                ExpectHandleClfFileOutput(true, EPressType.PRESS_PERFECTING, true, 1);
                m_fileWriterVisitor.WriteCLFFileIfEnabled(false,  false);


                ExpectHandleClfFileOutput(true, EPressType.PRESS_PERFECTING, false, (2 * 10 + 4));

                string clfFilename;
                Mock writeCLFFile2 = ExpectWriteCLFFile(out clfFilename, m_jobAndDensityInfoHolderFront, m_jobAndDensityInfoHolderBack, true);
                m_clcOptionsMock.ProduceCLCFileValue = true;
                Assert.IsFalse(m_clcProcessMock.GoCalled);
                // The first call passed false, but the front was deferred then anyway, so it could
                // not have launched the process.
                m_fileWriterVisitor.WriteCLFFileIfEnabled(true,  false);
                Assert.AreEqual(clfFilename, m_clcOptionsMock.CLCFileValue);
                Assert.IsTrue(m_clcProcessMock.GoCalled);

                writeCLFFile2.Verify();
            }

            /// <summary>
            /// Test CLF output enabled settings with Print Option set to Density Only and PRESS_PERFECTING
            /// </summary>
            [Test]
            public void TestCLFOutputEnabledPerfectingWithoutContinuousMode()
            {
                // Continuous mode off. Each side is written at its own scan, with null for the
                // other side and false passed to the writer.
                CreateAndExpectConstructorCLF();
                SetupCheckSDFAndSVFNotEnabled();

                SetupCLFOnAndDensityOnly(false);

                

                ExpectUpdateInternalDensityCollectors(true, true, false, true);
                ExpectHandleClfFileOutput(false, EPressType.PRESS_PERFECTING, true, 1);

                string clfFilename;
                // Written right away because continuous mode off makes IsCLFFileReadyToWrite true
                // even with the front shown.
                Mock writeCLFFile1 = ExpectWriteCLFFile(out clfFilename, m_jobAndDensityInfoHolderFront, null, false);
                m_clcOptionsMock.ProduceCLCFileValue = false;
                m_fileWriterVisitor.OnMeasurementDoneEvent(-1, -1);
                writeCLFFile1.Verify();
               

                ExpectUpdateInternalDensityCollectors(true, false, false, false);
                // 3*10+6 = 36 is the back column the utility mock returns. It must pass through
                // unchanged.
                ExpectHandleClfFileOutput(false, EPressType.PRESS_PERFECTING, false, (3 * 10 + 6));

                Mock writeCLFFile2 = ExpectWriteCLFFile(out clfFilename, null, m_jobAndDensityInfoHolderBack, false);
                m_fileWriterVisitor.OnMeasurementDoneEvent(-1, -1);
                Assert.IsFalse(m_clcProcessMock.GoCalled);
                writeCLFFile2.Verify();
            }

            /// <summary>
            /// Test CLF output enabled settings with Print Option set to Density Only and PRESS_PERFECTING
            /// </summary>
            [Test]
            public void TestCLFOutputEnabledPerfectingWithoutContinuousModeReversePerfecting()
            {
                // Same flow as the normal perfecting case, but on PRESS_PERFECTING_REVERSE. The
                // helper expects the inverted first-side flag: false for the front and true for
                // the back.
                CreateAndExpectConstructorCLF();
                SetupCheckSDFAndSVFNotEnabled();

                SetupCLFOnAndDensityOnly(false);
                
                ExpectUpdateInternalDensityCollectors(true, true, false, true);
                ExpectHandleClfFileOutput(false, EPressType.PRESS_PERFECTING_REVERSE, true, 1);

                string clfFilename;
                Mock writeCLFFile1 = ExpectWriteCLFFile(out clfFilename, m_jobAndDensityInfoHolderFront, null, false);
                m_clcOptionsMock.ProduceCLCFileValue = false;
                m_fileWriterVisitor.OnMeasurementDoneEvent(-1, -1);
                writeCLFFile1.Verify();


                ExpectUpdateInternalDensityCollectors(true, false, false, false);
                ExpectHandleClfFileOutput(false, EPressType.PRESS_PERFECTING_REVERSE, false, (3 * 10 + 6));

                Mock writeCLFFile2 = ExpectWriteCLFFile(out clfFilename, null, m_jobAndDensityInfoHolderBack, false);
                m_fileWriterVisitor.OnMeasurementDoneEvent(-1, -1);
                Assert.IsFalse(m_clcProcessMock.GoCalled);
                writeCLFFile2.Verify();
            }
            /// <summary>
            /// Test CLF output enabled settings with Print Option set to Density Only and PRESS_PERFECTING
            /// </summary>
            [Test]
            public void TestCLFOutputEnabledPerfectingWithoutContinuousModeDensityOnlyCapricorn()
            {
                // DensityOnlyJob is set true. The visitor is still built with isCapricorn false,
                // and this CLF path does not read DensityOnlyJob, so the expectations match the
                // spectral case except for the back column.
                CreateAndExpectConstructorCLF();
                SetupCheckSDFAndSVFNotEnabled();

                SetupCLFOnAndDensityOnly(true);
                
                ExpectUpdateInternalDensityCollectors(true, true, false, true);
                ExpectHandleClfFileOutput(false, EPressType.PRESS_PERFECTING, true, 1);

                string clfFilename;
                Mock writeCLFFile1 = ExpectWriteCLFFile(out clfFilename, m_jobAndDensityInfoHolderFront, null, false);
                m_clcOptionsMock.ProduceCLCFileValue = false;
                m_fileWriterVisitor.OnMeasurementDoneEvent(-1, -1);
                writeCLFFile1.Verify();


                ExpectUpdateInternalDensityCollectors(true, false, false, false);
                // 1*10+7 = 17 is the back column returned by the utility mock for this case.
                ExpectHandleClfFileOutput(false, EPressType.PRESS_PERFECTING, false, (1 * 10 + 7));

                Mock writeCLFFile2 = ExpectWriteCLFFile(out clfFilename, null, m_jobAndDensityInfoHolderBack, false);
                m_fileWriterVisitor.OnMeasurementDoneEvent(-1, -1);
                Assert.IsFalse(m_clcProcessMock.GoCalled);
                writeCLFFile2.Verify();
            }

            /// <summary>
            /// Runs the explicit WriteCLFFile with continuous mode on and off. In both cases Write
            /// receives a null front holder and the back holder. With the mode on, the both-holders
            /// branch passes the front field, which no call has built yet.
            /// </summary>
            [TestCase(true)]
            [TestCase(false)]
            public void TestWriteCLFFileBackSideUsesBackCollector(bool bContinuousMeasurement)
            {
                // The back holder is built from the back collector both on a back-side request with
                // continuous measurement on and, with it off, when the back sheet is shown.
                CreateAndExpectConstructorCLF();
                SetupCLFOnAndDensityOnly(false);
                // SetupResult answers any number of calls without verification, because
                // IsPerfecting and IsSheetFront are read a different number of times in the two
                // cases.
                m_jobPerfectingMock.SetupResult("IsPerfecting", true);
                m_postScanOptionsMock.SetupResult("IsContinuousMeasurementModeOn", bContinuousMeasurement);
                m_jobPerfectingMock.SetupResult("IsSheetFront", false);
                m_jobPerfectingMock.ExpectAndReturn("Press", m_pressMock.MockInstance);
                m_pressMock.ExpectAndReturn("GetPressType", EPressType.PRESS_PERFECTING);
                // Back side on a normal perfecting press, so the first-side flag is false.
                m_fileWriterCLFUtilityMock.ExpectAndReturn("GetStartingColumnNumberPerSide", 1, m_jobPerfectingMock.MockInstance, false);
                m_jobAndDensityInfoHolderFactoryMock.ExpectAndReturn("CreateJobAndDensityInfoHolder", m_jobAndDensityInfoHolderBack,
                                                                      m_jobPerfectingMock.MockInstance, m_densityCollectorMapBackMock.MockInstance, 1, false);

                string clfFilename;
                Mock writeCLFFile = ExpectWriteCLFFile(out clfFilename, null, m_jobAndDensityInfoHolderBack, bContinuousMeasurement);
                // The case parameter doubles as bProcessBackSide, which is what sends the
                // continuous mode case into the back-side branch.
                m_fileWriterVisitor.WriteCLFFile(bContinuousMeasurement);
                writeCLFFile.Verify();
            }

            /// <summary>
            /// Queues the calls UpdateInternalDensityCollectors makes. The sheet count is always 1,
            /// so after construction (counts 0) the first front scan clears the back, while a later
            /// back scan clears nothing.
            /// </summary>
            private void ExpectUpdateInternalDensityCollectors(bool isPerfecting,
                                                               bool isSheetFront,
                                                               bool clearFrontCollector,
                                                               bool clearBackCollector)
            {
                // Each side is entered once, because the expectations are queued per call and
                // checked in TearDown.
                m_jobPerfectingMock.ExpectAndReturn("IsPerfecting", isPerfecting);
                if (isPerfecting)
                {
                    m_fileWriterCLFUtilityMock.ExpectAndReturn("GetNumberOfSheets", 1, m_jobPerfectingMock.MockInstance);
                    m_jobPerfectingMock.ExpectAndReturn("IsSheetFront",   isSheetFront);
                    if (isSheetFront)
                    {
                        m_densityCollectorHolderFactoryMock.ExpectAndReturn("CreateDensityCollectorHolder", m_densityCollectorMapFrontMock.MockInstance, m_systemDensityCollectorMap);
                    }
                    else
                    {
                        m_densityCollectorHolderFactoryMock.ExpectAndReturn("CreateDensityCollectorHolder", m_densityCollectorMapBackMock.MockInstance, m_systemDensityCollectorMap);
                    }
                        
                    if (clearFrontCollector)
                    {
                        m_densityCollectorHolderFactoryMock.ExpectAndReturn("CreateDensityCollectorHolder", m_densityCollectorMapFrontMock.MockInstance);
                    }
                        
                    if (clearBackCollector)
                    {
                        m_densityCollectorHolderFactoryMock.ExpectAndReturn("CreateEmptyDensityCollector", m_densityCollectorMapBackMock.MockInstance);
                    }
                }
                else
                {
                    // One-sided path: only the front snapshot is taken, and no sheet count is
                    // read.
                    m_densityCollectorHolderFactoryMock.ExpectAndReturn("CreateDensityCollectorHolder", m_densityCollectorMapFrontMock.MockInstance, m_systemDensityCollectorMap);
                }
                
                
            }

            /// <summary>
            /// Queues the CLF name, the file copy, the writer creation and one Write call. A null
            /// holder is matched with an IsNull constraint and a given holder by equality. The
            /// writer mock is returned for the test to verify, because TearDown does not know about
            /// it.
            /// </summary>
            private Mock ExpectWriteCLFFile(out string clfFilename, JobAndDensityInfoHolder frontJobAndDensityInfoHolder, JobAndDensityInfoHolder backJobAndDensityInfoHolder, bool isContinuousPerfecting)
            {
                clfFilename = ExpectWriteCLFFileFileNameInfo();
                Mock fileWriter = ExpectWriteCLFFileCreateFileWriterCLF();
                if (frontJobAndDensityInfoHolder == null && backJobAndDensityInfoHolder == null)
                {
                    fileWriter.Expect("Write", clfFilename, m_jobPerfectingMock.MockInstance, new IsNull(), new IsNull(), isContinuousPerfecting);
                }
                else if (frontJobAndDensityInfoHolder == null)
                {
                    fileWriter.Expect("Write", clfFilename, m_jobPerfectingMock.MockInstance, new IsNull(), backJobAndDensityInfoHolder, isContinuousPerfecting);
                }
                else if (backJobAndDensityInfoHolder == null)
                {
                    fileWriter.Expect("Write", clfFilename, m_jobPerfectingMock.MockInstance, frontJobAndDensityInfoHolder, new IsNull(), isContinuousPerfecting);
                }
                else
                {
                    fileWriter.Expect("Write", clfFilename, m_jobPerfectingMock.MockInstance, frontJobAndDensityInfoHolder, backJobAndDensityInfoHolder, isContinuousPerfecting);
                }

                return fileWriter;
            }

            /// <summary>
            /// Expectations for a first front scan in continuous mode: front snapshot, back
            /// cleared, front holder at column 1, and a readiness check that defers writing.
            /// </summary>
            private void ExpectOnMeasurementDoneEventCLFContinuousMeasurementFrontSideScan()
            {
                ExpectUpdateInternalDensityCollectors(true, true, false, true);
                ExpectHandleClfFileOutput(true, EPressType.PRESS_PERFECTING, true, 1);
            }


            private Mock ExpectWriteCLFFileCreateFileWriterCLF()
            {
                // A new writer mock per expected write, matching the visitor's one writer per CLF
                // write.
                Mock fileWriter = new DynamicMock(typeof (IFileWriterCLF));
                // The factory must receive the same utility and options instances the visitor was
                // built with.
                m_fileWriterCLFFactoryMock.ExpectAndReturn("CreateFileWriterCLF", fileWriter.MockInstance, m_fileWriterCLFUtilityMock.MockInstance, m_postScanOptionsMock.MockInstance);
                return fileWriter;
            }

            private string ExpectWriteCLFFileFileNameInfo()
            {
                // The fixed name lets the tests compare it with CLCFileValue afterwards.
                m_fileWriterCLFUtilityMock.ExpectAndReturn("GetClfFilename", "Some CLF file",  m_jobPerfectingMock.MockInstance, m_postScanOptionsMock.MockInstance);
                m_fileWriterCLFUtilityMock.Expect("MakeACopyOfFileIfItExists", "Some CLF file", ".clf");
                return "Some CLF file";
            }

            /// <summary>
            /// Builds the visitor through the internal constructor with mocks injected. Belrero is
            /// true, Capricorn and handheld are false, and there is no colorbar getter.
            /// </summary>
            private void CreateAndExpectConstructorCLF()
            {
                // Must be queued before construction, because the constructor calls
                // ClearDensityCollectors.
                ExpectClearDensityCollectors();
                
                m_fileWriterVisitor = new FileWriterVisitor((Job)m_jobPerfectingMock.MockInstance, 
                                                            true, 
                                                            false, 
                                                            m_clcOptionsMock, 
                                                            m_clcProcessMock, 
                                                            m_systemDensityCollectorMap, 
                                                            m_densityCollectorWithDudsMap, 
                                                            (FileWriterCLFFactory)m_fileWriterCLFFactoryMock.MockInstance, 
                                                            (JobAndDensityInfoHolderFactory)m_jobAndDensityInfoHolderFactoryMock.MockInstance, 
                                                            (IPostScanOptions)m_postScanOptionsMock.MockInstance,
                                                            (FileWriterCLFUtility)m_fileWriterCLFUtilityMock.MockInstance,
                                                            (DensityCollectorMap.DensityCollectorHolderFactory)m_densityCollectorHolderFactoryMock.MockInstance,
                                                            false,
                                                            null,
                                                            (PressToolOptionsFromIniFile)m_pressToolOptionsMock.MockInstance,
                                                            (FileLocationHelper)m_fileLocationHelper.MockInstance);
                
            }

            private void SetupCheckSDFAndSVFNotEnabled()
            {
                // Turns off SDF, SVF and PCPO output so OnMeasurementDoneEvent reaches only the
                // snapshot and CLF steps. PCPO false also keeps IsScanProduction from running.
                m_postScanOptionsMock.SetupResult("IsSDFPrintOnAfterScan", false);
                m_postScanOptionsMock.SetupResult("IsSVFPrintOnAfterScan", false);
                m_postScanOptionsMock.SetupResult("GetIsPCPOOnAfterScan", false);
            }

            private void ExpectClearDensityCollectors()
            {
                // Order matches ClearDensityCollectors: the first empty collector becomes the
                // front holder, the second the back.
                m_densityCollectorHolderFactoryMock.ExpectAndReturn("CreateEmptyDensityCollector", m_densityCollectorMapFrontMock.MockInstance);
                m_densityCollectorHolderFactoryMock.ExpectAndReturn("CreateEmptyDensityCollector", m_densityCollectorMapBackMock.MockInstance);
            }

            /// <summary>
            /// Shortcut for the usual case where the sheets model already has one scan.
            /// </summary>
            private void ExpectHandleClfFileOutput(bool isContinuousMeasurementModeOn, EPressType pressType, bool isSheetFront, int startingColumnForSide)
            {
                ExpectHandleClfFileOutput(isContinuousMeasurementModeOn, pressType, isSheetFront, startingColumnForSide, true);
            }

            /// <summary>
            /// Queues the calls HandleClfFileOutput makes for a perfecting job. The first-side flag
            /// is worked out like IsFirstSideWrittenInCLFFile, the holder expected matches the
            /// shown side's collector mock, and the scan count decides whether a second
            /// IsSheetFront answer is queued.
            /// </summary>
            private void ExpectHandleClfFileOutput(bool isContinuousMeasurementModeOn, 
                                                   EPressType pressType, 
                                                   bool isSheetFront,
                                                    int startingColumnForSide,
                                                    bool jobHasScans)
            {
                // SetupResult, because IsPerfecting is read by both the visitor's CLF path and its
                // update step.
                m_jobPerfectingMock.SetupResult("IsPerfecting", true);
                m_jobPerfectingMock.ExpectAndReturn("Press", m_pressMock.MockInstance);
                m_pressMock.ExpectAndReturn("GetPressType", pressType);
                m_jobPerfectingMock.ExpectAndReturn("IsSheetFront", isSheetFront);
                // Example: front on a reverse press gives false, back on a reverse press gives
                // true.
                bool bIsFirstSheetWrittenInCLFFile = isSheetFront;
                if (pressType == EPressType.PRESS_PERFECTING_REVERSE)
                {
                    bIsFirstSheetWrittenInCLFFile = !isSheetFront;
                }
                m_fileWriterCLFUtilityMock.ExpectAndReturn("GetStartingColumnNumberPerSide",
                                                           startingColumnForSide,
                                                           m_jobPerfectingMock.MockInstance,
                                                           bIsFirstSheetWrittenInCLFFile);
                if (isSheetFront)
                {
                    m_jobAndDensityInfoHolderFactoryMock.ExpectAndReturn("CreateJobAndDensityInfoHolder",
                                                                          m_jobAndDensityInfoHolderFront,
                                                                          m_jobPerfectingMock.MockInstance,
                                                                          m_densityCollectorMapFrontMock.MockInstance,
                                                                          startingColumnForSide,
                                                                          true);
                }
                else
                {
                    m_jobAndDensityInfoHolderFactoryMock.ExpectAndReturn("CreateJobAndDensityInfoHolder",
                                                                          m_jobAndDensityInfoHolderBack,
                                                                          m_jobPerfectingMock.MockInstance,
                                                                          m_densityCollectorMapBackMock.MockInstance,
                                                                          startingColumnForSide,
                                                                          false);
                }
                
                
                m_postScanOptionsMock.SetupResult("IsContinuousMeasurementModeOn", isContinuousMeasurementModeOn);
                m_jobPerfectingMock.ExpectAndReturn("GetSheetsModelVisitor", sheetsModelMock.MockInstance);
                if (jobHasScans)
                {
                    sheetsModelMock.ExpectAndReturn("GetNumOfElement", 1);
                    // The second answer is used by the readiness check or, when that check
                    // short-circuits with continuous mode off, by the side choice in WriteCLFFile.
                    m_jobPerfectingMock.ExpectAndReturn("IsSheetFront", isSheetFront);
                }
                else
                {
                    // With zero elements, readiness stops at HasScanBeenTaken, so no second
                    // IsSheetFront answer is queued.
                    sheetsModelMock.ExpectAndReturn("GetNumOfElement", 0);
                }
            }

            private void SetupCLFOnAndDensityOnly(bool bDensityOnly)
            {
                // CLF output stays on for any number of gate checks.
                m_postScanOptionsMock.SetupResult("IsCLFOnAfterScan", true);
                m_jobPerfectingMock.SetupResult("DensityOnlyJob", bDensityOnly);
            }

        #endregion

        #region Helper classes
            /// <summary>
            /// Options double whose public fields let tests set ProduceCLCFile and read back the
            /// CLF name the visitor stored.
            /// </summary>
            public class CLCOutputOptionsMock 
                : ICLCOutputOptions
            {
                public string CLCFileValue;
                public bool ProduceCLCFileValue;

                public string CLCFile
                {
                    get { return CLCFileValue; }
                    set { CLCFileValue = value; }
                }

                public bool ProduceCLCFile
                {
                    get { return ProduceCLCFileValue; }
                    set { ProduceCLCFileValue = value; }
                }
            }

            /// <summary>
            /// Process double built with an empty string. It records that Go was called and starts
            /// nothing.
            /// </summary>
            public class CLCProcessMock
                : CLCProcess
            {
                public bool GoCalled;
                public CLCProcessMock()
                    : base("")
                {}

                /// <summary>
                /// Overrides Go so launch checks can read GoCalled.
                /// </summary>
                public override void Go()
                {
                    GoCalled = true;
                }
            }
        #endregion
        }
    }
}

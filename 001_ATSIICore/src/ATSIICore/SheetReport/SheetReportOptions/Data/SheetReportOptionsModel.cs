/*
 * Extends the report options with sheet-report settings: a job id, a sheet number, a front or back
 * perfecting flag, and an actual-mode setting that lives in the INI file object rather than in
 * this class. ResetDefaults sets the job, picks the front side and then looks up the sheet number
 * from the OK-sheet data source. That order matters because the lookup reads the job id and side
 * at the moment it runs.
 */
using ATSIICore.Report.Data;
using ATSIICore.Sheets;


namespace ATSIICore.SheetReport.SheetReportOptions.Data
{
    /// <summary>
    /// Model to hold all options for Sheet Report.
    /// </summary>
    public class SheetReportOptionsModel : ReportOptionsModel
    {
        private int m_iSheetNumber;
        private bool m_bPerfectingIsFront;
        private readonly IOKSheetDataSource m_okSheetDataSource;
        private readonly ATS2IniFile _ats2INIFile;

        private int m_iJobId;

        public SheetReportOptionsModel(IOKSheetDataSource okSheetDataSource, ATS2IniFile ats2INIFile)
        {
            m_okSheetDataSource = okSheetDataSource;
            _ats2INIFile = ats2INIFile;
        }

        /// <summary>
        /// This constructor leaves the data source and INI file unset, and both ActualMode and
        /// UpdateSheetNumber depend on them.
        /// </summary>
        protected SheetReportOptionsModel()
        {
        }

        public virtual void ResetDefaults(int iJobId)
        {
            m_iJobId = iJobId;
            IsFrontPerfecting = true;
            UpdateSheetNumber();
        }

        #region Accessors
        public virtual int SheetNumber
        {
            get
            {
                return m_iSheetNumber;
            }
            set
            {
                m_iSheetNumber = value;
            }
       }


        public virtual bool IsFrontPerfecting
        {
            get
            {
                return m_bPerfectingIsFront;
            }
            set
            {
                m_bPerfectingIsFront = value;
            }
        }

        /// <summary>
        /// There is no backing field, so each get and set calls the INI file object.
        /// </summary>
        public virtual bool ActualMode
        {
            get { return _ats2INIFile.GetUseActualModeForSheetReport(); }
            set { _ats2INIFile.SetUseActualModeForSheetReport(value); }
        }


        #endregion Accessors

        public virtual void UpdateSheetNumber()
        {
            // The lookup uses the current job id and side, so changing IsFrontPerfecting
            // afterwards leaves SheetNumber out of date until this method runs again.
            m_iSheetNumber = m_okSheetDataSource.GetOKSheetNumber(m_iJobId, IsFrontPerfecting);
            // If the job doesn't have any valid OK sheets we can just go up to 1
            if (m_iSheetNumber == -1)
            {
                m_iSheetNumber = 1;
            }
        }
    }
}

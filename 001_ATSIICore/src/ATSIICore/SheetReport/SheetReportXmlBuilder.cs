using ATSIICore.Report;
using ATSIICore.TargetTolerance;
using System.Xml;
using AlraLio.Collections;

namespace ATSIICore.SheetReport
{
    /// <summary>
    /// Builds Xml sheet reports.
    /// </summary>
    public class SheetReportXmlBuilder : ISheetReportXmlBuilder
    {
        private bool actualMode;
        private int sheetNumber;
        private bool front;
        private int jobId;

        /// <summary>
        /// This method returns the xml element that contains the data of the report based on the child class generator object.
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="attributes"></param>
        /// <returns></returns>
        public XmlElement GetXmlReportElement(XmlDocument doc, Set attributes)
        {
            // Builds a fresh retarget context on every call, so no state carries over between
            // reports.
            RetargetContext context = new RetargetContext();
            //start the report
            ATSIICore.Report.DBSheetReportDataSource rptDataSource = new ATSIICore.Report.DBSheetReportDataSource(ATSIIAppsHelper.GetSqlConnection(), doc, context, ResourceBundleSheetReport.GetResourceBundle());
            // Uses the values stored by Initialize; if it was never called the job id, sheet
            // number and flags are still their defaults (0 and false).
            return rptDataSource.Generate(this.jobId, front, sheetNumber, attributes, actualMode);
        }

        /// <summary>
        /// Initializes the report
        /// </summary>
        /// <param name="job"></param>
        /// <param name="bFront"></param>
        /// <param name="sheetNo"></param>
        /// <param name="mode"></param>
        public void Initialize(int job, bool bFront, int sheetNo, bool mode)
        {
            // Only stores the values; nothing is read until GetXmlReportElement runs, so
            // Initialize must come first.
            jobId = job;
            front = bFront;
            sheetNumber = sheetNo;
            this.actualMode = mode;
        }
    }
}

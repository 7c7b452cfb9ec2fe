using System.Data.SqlClient;
using System.Xml;
using ATSIICore.TargetTolerance;
using AlraLio.Utility.DB;

namespace ATSIICore.Report
{
    /// <summary>
    /// The methods are virtual so tests can supply their own data sources; GetConnection can be
    /// overridden to avoid the shared database connection.
    /// </summary>
    public class ReportDataSourceFactory
    {
        /// <summary>
        /// Gets the connection.
        /// </summary>
        /// <returns></returns>
        protected virtual SqlConnection GetConnection()
        {
            return DataBaseConnectionSingleton.GetSqlConnection();
        }

        /// <summary>
        /// Creates the job report data source.
        /// </summary>
        /// <param name="xmlDoc">The XML doc.</param>
        /// <returns></returns>
        public virtual IDBJobReportDataSource CreateJobReportDataSource(XmlDocument xmlDoc)
        {
            return new DBJobReportDataSource(GetConnection(), new RetargetContext());
        }

        public virtual DBJobReportDataSource CreateG7ReportDataSource()
        {
            return new DBJobReportDataSource(GetConnection(), new RetargetContext());
        }

        /// <summary>
        /// Creates the DB job information data source.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns></returns>
        public virtual DBJobInformationDataSource CreateDBJobInformationDataSource(XmlDocument document)
        {
            return new DBJobInformationDataSource(GetConnection());
        }
    }
}

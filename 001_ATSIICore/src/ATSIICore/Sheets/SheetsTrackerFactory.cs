using System.Data.SqlClient;
using AlraLio.Utility.DB;


namespace ATSIICore.Sheets
{
	/// <summary>
	/// A factory for permitting the decoration of sheets trackers with caches, etc.  Useful for testing in-cache 
	/// DB issues.
	/// </summary>
	public class SheetsTrackerFactory
	{
		public SheetsTrackerFactory()
		{ }

        /// <summary>
        /// Virtual so a subclass can supply a different connection. The default comes from
        /// DataBaseConnectionSingleton.
        /// </summary>
        protected virtual SqlConnection GetConnection()
        {
            return DataBaseConnectionSingleton.GetSqlConnection();
        }

		/// <summary>
		/// Each call builds a new tracker on the connection returned by GetConnection.
		/// </summary>
		public virtual SheetsTracker CreateSheetsTracker( SheetsDataSourceFactory sheetsDataSourceFactory )
		{
			return new SheetsTracker( this.GetConnection(), sheetsDataSourceFactory );
		}
	}
}

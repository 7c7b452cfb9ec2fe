/*
 * Builds fan-deck data sources backed by the SQL database: every created source gets the
 * connection from DataBaseConnectionSingleton plus the illuminant/observer, density status and
 * isCapricorn flag.
 */
using System.Data.SqlClient;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.DB;

namespace ATSIICore.ColorLookUp
{
	public class FanDeckDataSourceFactory
	{
		/// <summary>
		/// Virtual, so a subclass can supply another connection.
		/// </summary>
		protected virtual SqlConnection GetConnection()
		{
			return DataBaseConnectionSingleton.GetSqlConnection();
		}

		public virtual IDBFanDeckDataSource CreateIDBFanDeckDataSource(EIllumObs eIllumObs, EDensityStatus eDensityStatus, bool isCapricorn)
		{
			return new DBFanDeckDataSource(GetConnection(), eIllumObs, eDensityStatus, isCapricorn);
		}

		public virtual ColorLookUp.IFanDeckDataSource CreateIFanDeckDataSource(EIllumObs eIllumObs, EDensityStatus eDensityStatus, bool isCapricorn)
		{
			return CreateIDBFanDeckDataSource (eIllumObs, eDensityStatus, isCapricorn);
		}
	}
}

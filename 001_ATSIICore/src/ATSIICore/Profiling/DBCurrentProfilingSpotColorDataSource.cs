using System.Data.SqlClient;

namespace ATSIICore.Profiling
{
	/// <summary>
	/// Summary description for DBCurrentProfilingSpotColorDataSource.
	/// </summary>
	public class DBCurrentProfilingSpotColorDataSource :
		DBProfilingSpotColorDataSource
	{
		#region construction

		public DBCurrentProfilingSpotColorDataSource(SqlConnection connection) : base(connection)
		{
		}

		#endregion construction

		#region overridden methods

		public override int AddProfilingSpotColor(SqlTransaction trans, int nTargetFID, SpotColor clr)
		{
			// Only the stored procedure name differs from the base class; the current-profiling
			// tables are used instead of the base ones.
			return(addProfilingSpotColor(trans, nTargetFID, clr, "sp_CurrentProfilingSpotColorInsert"));
		}
		/// <summary>
		/// Looks up the spot color for the given profiling (the baseline or the last cc profiling measurement)
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="nTargetFID"></param>
		/// <returns></returns>
		public override SpotColor[] GetProfilingSpotColors(SqlTransaction trans, int nTargetFID)
		{
			// Returns the spot colors stored for the target through the current-profiling select
			// procedure.
			return(getProfilingSpotColors(trans, nTargetFID, "sp_CurrentProfilingSpotColorSelect"));
		}
		public override void RemoveProfilingSpotColorByTargetID(SqlTransaction trans, int nTargetFID)
		{
			removeProfilingSpotColorByTargetID(trans, nTargetFID, "sp_CurrentProfilingSpotColorDeleteByTargetID");
		}

		#endregion overridden methods
	}
}

/*
 * Creates a DBTemplateProfilingEnvironmentDataSource with a SqlConnection from
 * DataBaseConnectionSingleton; both steps are virtual so subclasses can override them.
 */
using System.Data.SqlClient;
namespace ATSIICore.Profiling
{
	public class ProfilingEnvironmentDataSourceFactory
	{
		protected virtual SqlConnection GetConnection()
		{
			return AlraLio.Utility.DB.DataBaseConnectionSingleton.GetSqlConnection();
		}
		public virtual DBTemplateProfilingEnvironmentDataSource GetDBTemplateEnvironmentDataSource()
		{
			// GetConnection is called on each request, so overriding it changes the connection
			// here.
			return new DBTemplateProfilingEnvironmentDataSource(GetConnection());
		}
	}
}

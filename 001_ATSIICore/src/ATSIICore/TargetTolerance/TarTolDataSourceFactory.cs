using AlraLio.Utility;
using AlraLio.Utility.DB;

namespace ATSIICore.TargetTolerance
{       
	/// <summary>
	/// Factory class to create target/tolerance DBDataSource objects
	/// </summary>
	public class TarTolDataSourceFactory
	{
		public TarTolDataSourceFactory()
		{
		}

		/// <summary>
		/// Subclasses can override this to supply another connection. Both factory methods get
		/// their connection from here.
		/// </summary>
		protected virtual System.Data.SqlClient.SqlConnection GetConnection()
		{
            return DataBaseConnectionSingleton.GetSqlConnection();
		}

		/// <summary>
		/// factory method to create template target/tolerance objects
		/// </summary>
		public virtual DBTarTolDataSource CreateTemplateTarTolDataSource()
		{
			return new DBTemplateTarTolDataSource(GetConnection());
		}

		/// <summary>
		/// factory method to create target/tolerance objects based on jobs (ie not templates)
		/// </summary>
		public virtual DBTarTolDataSource CreateCurrentTarTolDataSource(int iJobID)
		{
			// iJobID chooses which job's data is read, whereas the template source takes no job.
			return new DBCurrentTarTolDataSource(GetConnection(), iJobID);
		}
	}
}

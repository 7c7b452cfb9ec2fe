/*
 * Switches a shared SqlConnection to another database and runs DatabaseUpdater on it; if the
 * update throws, the connection goes back to its previous database before the exception is
 * rethrown.
 */
namespace ATSIICore.Database
{
	using System.Data.SqlClient;

	using ATSIICore.Database.Version;

	public class DatabaseConnectionChanger
	{
		private SqlConnection m_dbConnection;
		
		public DatabaseConnectionChanger(SqlConnection connection)
		{
			m_dbConnection = connection;
		}
		
		public virtual void InitDatabase(string strDatabaseName)
		{
			string existingDatabaseName = m_dbConnection.Database;

			m_dbConnection.ChangeDatabase(strDatabaseName);

			try
			{
				DatabaseUpdater.Update(m_dbConnection, false);
			}
			catch
			{
				m_dbConnection.ChangeDatabase(existingDatabaseName);
				throw;
			}
		}
	}
}

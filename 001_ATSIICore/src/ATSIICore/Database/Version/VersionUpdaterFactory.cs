using System.Data.SqlClient;
using AlraLio.Utility.DB;

namespace ATSIICore.Database.Version
{
	/// <summary>
	/// Factory class that creates IVersionReader and IDBVersionWriter objects.
	/// </summary>
	public class VersionUpdaterFactory
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public VersionUpdaterFactory()
		{
		}

		/// <summary>
		/// Get connection to create reader and writer.
		/// </summary>
		/// <returns>Returns connection instance of the database.</returns>
		protected virtual SqlConnection GetConnection()
		{
			// Reader and writer share the singleton connection; subclasses can override this to
			// supply another connection.
			return DataBaseConnectionSingleton.GetSqlConnection();
		}

		/// <summary>
		/// Creates reader object to read database version.
		/// </summary>
		/// <returns>Returns reader instance.</returns>
		public virtual IVersionReader CreateVersionReader()
		{
			// One DBVersionUpdater type serves as both the reader and the writer.
			return new DBVersionUpdater(GetConnection());
		}

		/// <summary>
		/// Creates writer object to update database to new version.
		/// </summary>
		/// <returns>Returns the writer instance.</returns>
		public virtual IDBVersionWriter CreateDBVersionWriter()
		{
			return new DBVersionUpdater(GetConnection());
		}
	}
}

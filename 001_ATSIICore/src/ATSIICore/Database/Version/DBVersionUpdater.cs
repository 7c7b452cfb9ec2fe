using System;
using System.Data.SqlClient;
using System.IO;
using System.Text;

namespace ATSIICore.Database.Version {

	/// <summary>
	/// Updates the information about the current database version in the database
	/// </summary>
	public class DBVersionUpdater : IDBVersionWriter, IVersionReader {

		private SqlConnection m_sqlConnection;
		private const int START_DATABASE_VERSION_NOT_SET = -1;
		private const int DEFAULT_START_DATABASE_VERSION = 0;

		public DBVersionUpdater() {}

			internal DBVersionUpdater(SqlConnection connection) { m_sqlConnection = connection; }

		public void SetConnection(SqlConnection sqlConnection) { m_sqlConnection = sqlConnection; }

		/// <summary>
		/// Updates the database version to the specified version
		/// </summary>
		/// <param name="iVersion">Version to update the database to</param>
		public void WriteVersion(int iVersion) { WriteVersion(iVersion, null); }
		public void WriteVersion(int iVersion, SqlTransaction sqlTrans) {
			DBDataSourceHelper.ExecuteCommand(m_sqlConnection, sqlTrans,
				"sp_SetVersion",
				new string[] { "@veVersion" }, new string[] { iVersion.ToString() });
		}

					/// <summary>
		/// Returns the current database version
		/// </summary>
		/// <returns>Current database version</returns>
		public int ReadVersion() {
			// Any failure, including a missing procedure or a non-numeric value, is read as
			// version 1.
			SqlDataReader reader = null;
			try {
				reader = DBDataSourceHelper.ExecuteCommandAndGetReader(m_sqlConnection, "sp_GetVersion");
				// The version column is stored as text, so it is read as a string and converted.
				if(reader.Read()) return Convert.ToInt32(reader.GetString(reader.GetOrdinal("Version")));
				return 1; // No version. Must at least have version 1.
			}
			catch {
				return 1;
			}
			finally { if(reader != null) reader.Close(); }
		}

				    /// <summary>
		/// Reads an embedded script resource
		/// </summary>
		/// <param name="strResourcePath">Script resource name</param>
		/// <returns>Script from the file</returns>
		private string GetScript(string strResourcePath) {
			using(StreamReader reader = new StreamReader(ResourceBundleATSIICore.GetResourceBundle().GetManifestResourceStream(strResourcePath))) {
				return reader.ReadToEnd();
			}
		}

					/// <summary>
		/// Returns true if the applying patch column exists in the database.
		/// </summary>
		/// <returns>True if the applying patch column exists in the database</returns>
		private bool GetStartDatabaseVersionColumnExists(SqlTransaction sqlTrans) {
			// The script returns text that bool.Parse must accept, "True" or "False"; anything
			// else throws.
			string strSql = GetScript("ATSIICore.DatabaseVersionResources.GetApplyingPatchColumnExists.sql");
			SqlCommand cmd = new SqlCommand(strSql, m_sqlConnection);
			cmd.Transaction = sqlTrans;
			return bool.Parse(cmd.ExecuteScalar().ToString());
		}

		public int GetDefaultStartDatabaseVersion() {
			return DEFAULT_START_DATABASE_VERSION;
		}

		/// <summary>
		/// Fetches current database version from database. Returns -1 if not set.
		/// </summary>
		/// <returns>Non-negative integer if database version is set, otherwise -1</returns>
		public int GetStartDatabaseVersion() {
			// Without the column, the default start version 0 is returned rather than -1.
			if(!GetStartDatabaseVersionColumnExists(null)) return DEFAULT_START_DATABASE_VERSION;
			string strSql = GetScript("ATSIICore.DatabaseVersionResources.GetApplyingPatchValue.sql");
			SqlCommand cmd = new SqlCommand(strSql, m_sqlConnection);
			object oResult = cmd.ExecuteScalar();
			// The column exists but holds no value, meaning no upgrade is in progress, so -1 is
			// returned.
			if(oResult == null || DBNull.Value.Equals(oResult)) { return START_DATABASE_VERSION_NOT_SET; }
			return int.Parse(oResult.ToString());
		}

		public void SetDefaultStartDatabaseVersion() {
			SetStartDatabaseVersion(DEFAULT_START_DATABASE_VERSION);
		}

		/// <summary>
		/// Set current database version in the database.
		/// </summary>
		/// <param name="iStartDatabaseVersion">Version <see cref="DBVersionConstants"/> to be used at the beginning of database upgrade</param>
		public void SetStartDatabaseVersion(int iStartDatabaseVersion) { SetStartDatabaseVersion(iStartDatabaseVersion, null); }

		/// <summary>
		/// The column is created on first use, and the set-version procedure is dropped and
		/// recreated afterwards, so the new procedure is defined after the column exists.
		/// </summary>
		public void SetStartDatabaseVersion(int iStartDatabaseVersion, SqlTransaction sqlTrans) {
			string strSql;
			SqlCommand cmd;
			if (!GetStartDatabaseVersionColumnExists(sqlTrans)) {
				strSql = GetScript("ATSIICore.DatabaseVersionResources.CreateApplyingPatchColumn.sql");
				cmd = new SqlCommand(strSql, m_sqlConnection);
				cmd.Transaction = sqlTrans;
				cmd.ExecuteNonQuery();

				strSql = GetScript("ATSIICore.DatabaseVersionResources.DropSetVersionStoredProc.sql");
				// The same command object is reused, so the drop and create run in the same
				// transaction as the column change.
				cmd.CommandText = strSql;
				cmd.ExecuteNonQuery();
				strSql = GetScript("ATSIICore.DatabaseVersionResources.CreateSetVersionStoredProc.sql");
				cmd.CommandText = strSql;
				cmd.ExecuteNonQuery();
			}
			// The script is a format string with the version substituted as {0}; literal braces in
			// it would break string.Format.
			strSql = string.Format(GetScript("ATSIICore.DatabaseVersionResources.SetApplyingPatchValue.sql"), iStartDatabaseVersion);
			cmd = new SqlCommand(strSql, m_sqlConnection);
			cmd.Transaction = sqlTrans;
			cmd.ExecuteNonQuery();
		}
		public void RunShrinkDatabaseScript() {
			string strSql = GetScript("ATSIICore.DatabaseVersionResources.ShrinkCurrentDatabase.sql");
			SqlCommand cmd = new SqlCommand(strSql, m_sqlConnection);
			// 10 minutes is 600 seconds, replacing the 30-second default that a shrink would
			// exceed.
			cmd.CommandTimeout = (int)TimeSpan.FromMinutes(10).TotalSeconds; // ShrinkCurrentDatabase may take a few minutes
			cmd.ExecuteNonQuery();
		}
	}
}

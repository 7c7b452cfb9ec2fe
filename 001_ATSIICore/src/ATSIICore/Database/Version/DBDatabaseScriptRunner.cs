using System;
using System.Data.SqlClient;
using System.Text;
using System.IO;

namespace ATSIICore.Database.Version {
	/// <summary>
	/// Runs Database upgrade scripts
	/// </summary>
	public class DBDatabaseScriptRunner : IDatabaseScriptRunner {
		/// <summary>
		/// 86400 seconds is 24 hours, so long upgrade scripts do not time out.
		/// </summary>
		private const int DATABASE_SCRIPT_TIMEOUT = 86400; //  One Day

		private SqlConnection m_connection;
		private IDBVersionWriter m_writer;
		private int m_iCmdTimeout;

		public DBDatabaseScriptRunner() { SetDefaultTimeout(); }
		internal DBDatabaseScriptRunner(SqlConnection connection, IDBVersionWriter writer) {
			m_connection = connection;
			m_writer = writer;
			SetDefaultTimeout();
		}

		private void SetDefaultTimeout() { SetCommandTimeout(DATABASE_SCRIPT_TIMEOUT); }
		/// <summary>
		/// Sets the database command timeout in seconds. Default is one day (86400 seconds)
		/// </summary>
		public void SetCommandTimeout(int iCmdTimeout) { m_iCmdTimeout = iCmdTimeout; }

		/// <summary>
		/// Sets SQL connection. This must be called before any other method!
		/// </summary>
		public void SetConnection(SqlConnection connection) { m_connection = connection; }

		/// <summary>
		/// Starts the process of DB version upgrade. Call this before "execute" statements.
		/// </summary>
		public void StartScriptsExecution() { }

		/// <summary>
		/// Ends the process of version upgrade. Call this at the end of "execute" statements.
		/// </summary>
		public void EndScriptsExecution(int iVersionToProcess) {
			try {
				// The version is written only after all scripts ran; on failure the undo hook runs
				// and the error is rethrown.
				m_writer.WriteVersion(iVersionToProcess, null);
			}
			catch {
				UndoScriptsExecution(); throw;
			}
		}

		public void UndoScriptsExecution() { }

		/// <summary>
		/// Executes the Script
		/// </summary>
		/// <param name="strScript">Script to be executed</param>
		public void RunScript(string strScript) {
			// One command is reused for every block, so each block runs with the same timeout and
			// connection.
			SqlCommand cmd = m_connection.CreateCommand();
			cmd.CommandType = System.Data.CommandType.Text;
			cmd.CommandTimeout = m_iCmdTimeout;
			SqlScriptIterator itr = new SqlScriptIterator(strScript);
			// Blocks run in order; the first failing block throws and stops the remaining ones,
			// leaving earlier blocks applied.
			string strNextBlock = itr.GetNextBlock();
			while(strNextBlock != null) {
				if (strNextBlock.Length > 0) {
					cmd.CommandText = strNextBlock;
					cmd.ExecuteNonQuery();
				}
				strNextBlock = itr.GetNextBlock();
			}
		}

		/// <summary>
		/// Splits a script into batches on lines equal to "GO", since SQL Server does not accept GO
		/// as a statement.
		/// </summary>
		private class SqlScriptIterator {
			public SqlScriptIterator(string strScript) {
				m_stringReader = new StringReader(strScript);
			}

			public string GetNextBlock() {
				StringBuilder strScript = new StringBuilder();
				string strLine = m_stringReader.ReadLine();
				// The match is exact and case-sensitive, so "go" or "GO " with spaces stays inside
				// the batch.
				while (strLine != null && !strLine.Equals(DELIMITER)) {
					strScript.Append(strLine);
					strScript.Append(Environment.NewLine);
					strLine = m_stringReader.ReadLine();
				}

				// Null only at end of input with nothing collected; consecutive GO lines give
				// empty blocks. For "A\nGO\nB" this returns "A", then "B", then null.
				return (strLine == null && strScript.Length == 0) ? null : strScript.ToString();
			}

			private StringReader m_stringReader;
			private readonly string DELIMITER = "GO";
		}
	}
}

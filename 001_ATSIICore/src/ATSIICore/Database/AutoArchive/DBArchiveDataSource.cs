using System;
using System.Data.SqlClient;
using System.Data;
using System.Collections;
using ATSIICore.Database.Version;

namespace ATSIICore.Database.AutoArchive
{
    /// <summary>
    /// Holds DB Auto Archive Info.
    /// </summary>
    public struct TDBAutoArchiveOptionsInfo
    {
        /// <summary>
        /// Mirrors one row from sp_AutoArchiveOptionsSelect. LastArchiveDateTime is
        /// DateTime.MinValue when the database column is null.
        /// </summary>
        public bool IsEnabled;
        public bool DeleteSheets;
        public int CheckMonthlyFrequency;
        public int DeleteSheetAgeMonths;
        public System.DateTime LastArchiveDateTime;
        public System.DateTime NextArchiveDateTime;
        public bool IsInProgress;
		public override string ToString() { 
             return string.Format("IsEnabled = {0}, DeleteSheets = {1}, CheckMonthlyFrequency = {2}, DeleteSheetAgeMonths = {3}, LastArchiveDateTime = {4}, NextArchiveDateTime = {5}, IsInProgress = {6}",
                 IsEnabled, DeleteSheets, CheckMonthlyFrequency, DeleteSheetAgeMonths, LastArchiveDateTime, NextArchiveDateTime, IsInProgress);            
        }
    }
    
	/// <summary>
	/// DBArchiveDataSource is used to execute database archives.
	/// </summary>
    public class DBArchiveDataSource
    {
        private readonly IDatabaseScriptRunner m_databaseScriptRunner;
        const string AUTO_ARCHIVE_OPTIONS_PROC_NAME = "sp_AutoArchiveOptionsSelect";

        /// <summary>
        /// Default constructor.
        /// </summary>
        protected DBArchiveDataSource()
        {
        }

		/// <summary>
		/// Constructor.
		/// </summary>
        /// <param name="databaseScriptRunner">IDatabaseScriptRunner object. Must not be <b>null</b>.</param>
        public DBArchiveDataSource(IDatabaseScriptRunner databaseScriptRunner)
        {
            // No null check here, unlike DefaultTargetFactory, so a null runner only fails when
            // ExecuteScript first uses it.
            m_databaseScriptRunner = databaseScriptRunner;
        }

        #region Script Methods
        /// <summary>
        /// Execute database script.
        /// </summary>
        /// <param name="connection">SqlConnection Object.</param>
        /// <param name="strScript">Script to run.</param>
        /// <param name="bResetDatabase">Reset Database After script execution.</param>
        /// <param name="useLongTimeout">True to use long timeout e.g. for a backup script.</param>
        public virtual void ExecuteScript(SqlConnection connection, string strScript, bool bResetDatabase, bool useLongTimeout)
        {            
            // The database name is read before the script runs because a script may switch the
            // connection to another database. With bResetDatabase the original database is
            // restored afterwards.
            string dbName = connection.Database;
            m_databaseScriptRunner.SetConnection(connection);
            // Long timeout is 30 * 60 * 10 = 18000 seconds, which is 5 hours. The short one is 10
            // seconds.
            int timeout = useLongTimeout ? (30 * 60 * 10) : 10;  // 5 hours or 10 seconds.
            m_databaseScriptRunner.SetCommandTimeout(timeout);
            m_databaseScriptRunner.RunScript(strScript);

            if(bResetDatabase)
            {
                connection.ChangeDatabase(dbName);
            }
        }

		/// <summary>
		/// Execute database script.
		/// </summary>
		/// <param name="connection">SqlConnection Object.</param>
		/// <param name="strScript">Script to run.</param>
		public virtual void ExecuteScript(SqlConnection connection, string strScript)
		{
			// This overload always uses the long timeout and leaves the connection on whatever
			// database the script ended in.
			ExecuteScript(connection, strScript, false, true);
		}
        #endregion

        /// <summary>
        /// Does the autoarchive option stored proc exist.
        /// </summary>
        /// <param name="connection"></param>
        /// <returns></returns>
        public virtual bool GetAutoArchiveStoredOptionsProcExists(SqlConnection connection)
        {
            SqlCommand cmd = connection.CreateCommand();            
            cmd.CommandText = string.Format("select 1 from dbo.sysobjects where id = object_id(N'[dbo].{0}') and OBJECTPROPERTY(id, N'IsProcedure') = 1",AUTO_ARCHIVE_OPTIONS_PROC_NAME);
            using (SqlDataReader rdr = cmd.ExecuteReader())
            {
                // HasRows depends only on whether the query returned any row, so the result of
                // Read is not needed. True means the stored procedure exists.
                rdr.Read();
                return rdr.HasRows;
            }
        }

        /// <summary>
        /// Returns the DB Auto Archive Options from the database.
        /// </summary>
        /// <param name="connection"></param>
        /// <returns></returns>
        public virtual TDBAutoArchiveOptionsInfo GetDBAutoArchiveOptionsInfo(SqlConnection connection)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = AUTO_ARCHIVE_OPTIONS_PROC_NAME;
            using (SqlDataReader rdr = cmd.ExecuteReader())
            {
                // Assumes the procedure returns at least one row. With no row, the field reads
                // below throw.
                rdr.Read();
                TDBAutoArchiveOptionsInfo dbAutoArchiveOptionsInfo =new TDBAutoArchiveOptionsInfo();
                dbAutoArchiveOptionsInfo.IsEnabled = rdr.GetBoolean(rdr.GetOrdinal("aaoIsEnabled"));
                dbAutoArchiveOptionsInfo.DeleteSheets = rdr.GetBoolean(rdr.GetOrdinal("aaoDeleteSheets"));
                // The count columns are read with GetInt16, so the database columns must be
                // smallint. Another type makes the read throw InvalidCastException.
                dbAutoArchiveOptionsInfo.CheckMonthlyFrequency = rdr.GetInt16(rdr.GetOrdinal("aaoCheckMonthlyFrequency"));
                dbAutoArchiveOptionsInfo.DeleteSheetAgeMonths = rdr.GetInt16(rdr.GetOrdinal("aaoDeleteSheetAgeMonths"));
                int nLastArchiveDateTimeOrdinal = rdr.GetOrdinal("aaoLastArchiveDateTime");
                if (rdr.IsDBNull(nLastArchiveDateTimeOrdinal))
                {
                    dbAutoArchiveOptionsInfo.LastArchiveDateTime = DateTime.MinValue;
                }
                else
                {
                    dbAutoArchiveOptionsInfo.LastArchiveDateTime = rdr.GetDateTime(nLastArchiveDateTimeOrdinal);
                }
                // Unlike the last archive time, the next archive time has no null handling and
                // throws if the column is null.
                dbAutoArchiveOptionsInfo.NextArchiveDateTime = rdr.GetDateTime(rdr.GetOrdinal("aaoNextArchiveDateTime"));
                dbAutoArchiveOptionsInfo.IsInProgress= rdr.GetBoolean(rdr.GetOrdinal("aaoIsInProgress"));
                return dbAutoArchiveOptionsInfo;
            }
        }

        /// <summary>
        /// Update Auto Archive Options. 
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="isEnabled"></param>
        /// <param name="deleteSheets"></param>
        /// <param name="checkMonthlyFrequency"></param>
        /// <param name="deleteSheetAgeMonths"></param>
        /// <param name="nextArchiveCheckDateTime"></param>
        public virtual void UpdateAutoArchiveOptions(SqlConnection connection, bool isEnabled, bool deleteSheets, int checkMonthlyFrequency, int deleteSheetAgeMonths, DateTime nextArchiveCheckDateTime)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_AutoArchiveOptionsUpdate";
            cmd.Parameters.AddWithValue("@aaoIsEnabled", isEnabled);
            cmd.Parameters.AddWithValue("@aaoDeleteSheets", deleteSheets);
            cmd.Parameters.AddWithValue("@aaoCheckMonthlyFrequency", checkMonthlyFrequency);
            cmd.Parameters.AddWithValue("@aaoDeleteSheetAgeMonths", deleteSheetAgeMonths);
            cmd.Parameters.AddWithValue("@aaoNextArchiveDateTime", nextArchiveCheckDateTime);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Direct manual archive. Note : Full Dump Backup of DB must be managed separately. 
        /// </summary>
        /// <param name="connection">SqlConnection Object.</param>          
        /// <param name="fullBackupFilePath">The path to a full backup of the database to restore from.</param>
        /// <param name="deleteSheetAgeMonths">The age of the sheets to delete.</param>
        public virtual void RunManualArchive(SqlConnection connection, string fullBackupFilePath, int deleteSheetAgeMonths)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_AutoArchiveExecute";
            // 300 minutes is 18000 seconds, the same 5 hour ceiling as the long script timeout.
            cmd.CommandTimeout = (int)System.TimeSpan.FromMinutes(300).TotalSeconds;
            cmd.Parameters.AddWithValue("@fullBackupFilePath", fullBackupFilePath);
            // A manual archive always asks for sheet deletion. Only the age threshold comes from
            // the caller.
            cmd.Parameters.AddWithValue("@deleteSheets", true);
            cmd.Parameters.AddWithValue("@deleteSheetAgeMonths", deleteSheetAgeMonths);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Connected computer names.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="strScript"></param>
        /// <returns></returns>
        public virtual string[] GetConnectedComputerNames(SqlConnection connection, string strScript)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandText = strScript;
            using (SqlDataReader rdr = cmd.ExecuteReader())
            {   
                ArrayList arr = new ArrayList();
                int hostNameIndex = rdr.GetOrdinal("hostname");
                while (rdr.Read())
                {
                    arr.Add(rdr.GetString(hostNameIndex).Trim());
                }
                return (string[])arr.ToArray(typeof(string));
            }
        }
    }
}

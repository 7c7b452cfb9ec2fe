/*
 * Supplies the shared SQL Server logic for press storage. Derived classes provide the
 * stored-procedure name infix through GetStoredProcedureType and the row reader through
 * CreateSelectReader. Listing, renaming and inserting build procedure names from that infix, for
 * example "sp_" + "Template" + "PressesRename". All commands run on one connection that must
 * already be open when the main constructor runs. Rename and store each run in a transaction that
 * is rolled back, with the original exception rethrown, on any failure.
 */
using System;
using System.Data.SqlClient;
using System.Collections;

using PressInterface;

namespace PressLibrary.Data
{
	/// <summary>
	/// Root class for database press source.
	/// </summary>
	public abstract class DBPressDataSource : PressDataSource
	{
		#region Protected

		/// <summary>
		/// This connection is shared by every command issued by this class. No code here closes it.
		/// </summary>
		protected SqlConnection m_Connection = null;

        /// <summary>
        /// Protected constructor.
        /// </summary>
        /// <param name="connection"></param>
		protected DBPressDataSource(SqlConnection connection) : base()
		{
			if(connection == null)
			{
				throw new ArgumentNullException("connection");
			}
			
			m_Connection = connection;

			// BeginTransaction and the commands built later need an open connection, so a closed
			// one is rejected at construction rather than at first use.
			if(m_Connection.State != System.Data.ConnectionState.Open)
			{
				throw new System.ArgumentException("A connection must be opened first before using the database.");
			}
		}
	
		/// <summary>
		/// Returns the string for the stored procedures to use when accessing the database.
		/// </summary>
		/// <returns>The string for the stored procedures to use when accessing the database</returns>
		protected abstract string GetStoredProcedureType();
		/// <summary>
		/// The returned reader must be positioned before the first row. LoadPress reads at most two
		/// rows and closes the reader in every case.
		/// </summary>
		protected abstract SqlDataReader CreateSelectReader(string strPressName);

        /// <summary>
        /// This constructor leaves m_Connection null. Any subclass using it must assign the
        /// connection before calling the database methods.
        /// </summary>
        protected DBPressDataSource() : base()
        {
            
        }
		#endregion

		#region Public

		public override System.Collections.ArrayList ListPressNames()
		{
			// With the infix "Template", this calls sp_ListTemplatePresses and collects the prName
			// column.
			return ATSIICore.DBDataSourceHelper.ListAllNames(m_Connection, "sp_List" + GetStoredProcedureType() + "Presses", "prName");
		}

		public override int RenamePress(string strCurrentName, string strNewName)
		{
			if(strCurrentName == null)
			{
				throw new System.ArgumentNullException("strCurrentName");
			}

			if( strNewName == null)
			{
				throw new System.ArgumentNullException("strNewName");			
			}
			// The -1 is never returned: a failed command rethrows, and success overwrites it from
			// @RetVal.
			int nRetVal = -1;
			SqlTransaction sqlTrans = null;
						
			try
			{								
				sqlTrans = m_Connection.BeginTransaction();
				SqlCommand cmdPress = ATSIICore.DBDataSourceHelper.CreateAndGetCommandInATransaction(m_Connection, "sp_" + GetStoredProcedureType() + "PressesRename", sqlTrans);
				AddRenameParams(cmdPress.Parameters, strCurrentName, strNewName);
				ATSIICore.DBDataSourceHelper.AddRetValParamToCommand(cmdPress);
				cmdPress.ExecuteNonQuery();
				// The helper adds @RetVal before execution, and the procedure's value is cast
				// straight to int.
				nRetVal = (int)cmdPress.Parameters["@RetVal"].Value;				
				sqlTrans.Commit();			
			}
			catch(System.Exception)
			{							
				if(sqlTrans != null)
				{
					// Rolling back before rethrowing keeps a half-done rename out of the database
					// while the caller still sees the original error.
					sqlTrans.Rollback();
				}				
				throw;
			}

			return nRetVal;		
		}

        public override Press LoadPress(System.String strPressName)
		{
			SqlDataReader reader = null;
			Press press = null;

			if(strPressName == null)
			{
				throw new System.ArgumentNullException("strPressName");
			}

			try
			{
				// Get reader for the specifed press
				reader = CreateSelectReader(strPressName);

				// Get the data, fist row only should be returned.
				if(!reader.Read())
				{
					throw new System.ApplicationException(System.String.Format("Could not read database row for prName [{0}].", strPressName));
				}

				// Optional columns get defaults when NULL: comments become "", bottom ascending
				// becomes false, and tumbler location becomes 0.
				string strPrComments = "";
				if(!reader.IsDBNull(reader.GetOrdinal("prComments")))
				{
					strPrComments = reader.GetString(reader.GetOrdinal("prComments"));
				}

				bool bPrZoneAscendingBottom = false;
				if(!reader.IsDBNull(reader.GetOrdinal("prZoneAscendingBottom")))
				{
					bPrZoneAscendingBottom = reader.GetBoolean(reader.GetOrdinal("prZoneAscendingBottom"));
				}

				int nTumblerLocation = 0;
				if(!reader.IsDBNull(reader.GetOrdinal("prTumblerLocation")))
				{
						nTumblerLocation = (int)reader.GetValue(reader.GetOrdinal("prTumblerLocation"));
				}

				// prZoneWidth has no NULL check, so a NULL value there makes this cast throw.
				double fPrZoneWidth = (double)reader.GetValue(reader.GetOrdinal("prZoneWidth"));
				// The alley width defaults to the zone width. For example, prZoneWidth 32.5 with a
				// NULL prAlleyZoneWidth gives both widths as 32.5.
				double fPrAlleyZoneWidth = fPrZoneWidth;

				if(!reader.IsDBNull(reader.GetOrdinal("prAlleyZoneWidth")))
				{
					fPrAlleyZoneWidth = (double)reader.GetValue(reader.GetOrdinal("prAlleyZoneWidth"));
				}

				// prType is read as a short before the enum cast, matching the short written by
				// AddInsertParams.
				press = PressInterface.PressFactory.Create(reader.GetString(reader.GetOrdinal("prName")),
														strPrComments,
														(PressInterface.EPressType)(short)reader.GetValue(reader.GetOrdinal("prType")),
														(int)reader.GetValue(reader.GetOrdinal("prNumInkWells")),
														fPrZoneWidth,
														fPrAlleyZoneWidth,
														(int)reader.GetValue(reader.GetOrdinal("prNumberOfZones")),
														reader.GetBoolean(reader.GetOrdinal("prZoneAscendingTop")),
														bPrZoneAscendingBottom,
														nTumblerLocation);

				press.PressID = reader.GetInt32(reader.GetOrdinal("prID"));

				// Check for multple rows
				if(reader.Read())
				{
					// A second row is treated as corruption. The press object is discarded, and
					// the finally block still closes the reader.
					throw new System.ApplicationException(System.String.Format("Database could be corrupt, two press entries for [{0}] where found.", strPressName));
				}
			}
			finally
			{
				if(reader != null)
				{
					reader.Close();
				}
			}
			return press;	
		}

		public override int StorePress(Press press)
		{		
			if(press == null)
			{
				throw new System.ArgumentNullException("press");
			}			

			int nRetVal = -1;
			SqlTransaction sqlTrans = null;

			try
			{
				sqlTrans = m_Connection.BeginTransaction();

				// Delegating to the overload that takes a transaction lets other callers enlist
				// the insert in a larger transaction of their own.
				nRetVal = StorePress( press, sqlTrans );

				sqlTrans.Commit();
			}
			catch(System.Exception)
			{							
				if(sqlTrans != null)
				{
					sqlTrans.Rollback();
				}				
				throw;
			}

			return nRetVal;
		}

		/// <summary>
		/// The caller owns the transaction, and this method never commits or rolls it back.
		/// </summary>
		public virtual int StorePress( Press press, SqlTransaction sqlTrans )
		{		
			if(press == null)
			{
				throw new System.ArgumentNullException("press");
			}

			SqlCommand cmdPress = ATSIICore.DBDataSourceHelper.CreateAndGetCommandInATransaction(m_Connection, "sp_" + GetStoredProcedureType() + "PressesInsert", sqlTrans);
			AddInsertParams(cmdPress, press);
			cmdPress.ExecuteNonQuery();
			int nRetVal = (int)cmdPress.Parameters["@RetVal"].Value;

			// The procedure's return value is taken as the new row's ID and written back onto the
			// press object.
			press.PressID = nRetVal;

			return nRetVal;
		}

		#endregion

		#region Private
		protected virtual void AddRenameParams(SqlParameterCollection parameters, string strCurrentName, string strNewName)
		{
			// These parameter names must match those declared by the rename procedure for the
			// current infix.
			parameters.AddWithValue("@prName", strCurrentName);
			parameters.AddWithValue("@prNewName", strNewName);
		}

		protected virtual void AddInsertParams(SqlCommand cmdPress, Press press)
		{
			cmdPress.Parameters.Add(new SqlParameter("@prName", press.GetPressName()));
			cmdPress.Parameters.Add(new SqlParameter("@prComments", press.GetPressComments()));
			cmdPress.Parameters.Add(new SqlParameter("@prType", (short)press.GetPressType()));
			cmdPress.Parameters.Add(new SqlParameter("@prZoneWidth", press.ZoneWidth));
			cmdPress.Parameters.Add(new SqlParameter("@prAlleyZoneWidth", press.AlleyZoneWidth));
			cmdPress.Parameters.Add(new SqlParameter("@prNumberOfZones", press.ZoneCount));
			// Only PressPerfected presses have a tumbler location. Others store NULL, which
			// LoadPress reads back as 0.
			if(press is PressInterface.PressPerfected)
			{
				cmdPress.Parameters.Add(new SqlParameter("@prTumblerLocation", (press as PressInterface.PressPerfected).TumblerLocation));
			}
			else
			{
				cmdPress.Parameters.Add(new SqlParameter("@prTumblerLocation", System.DBNull.Value));
			}
			cmdPress.Parameters.Add(new SqlParameter("@prZoneAscendingTop", press.UseTopZoneAscending()));
			// Bottom zone direction applies only to PressSuperPerfected. A stored NULL comes back
			// as false in LoadPress.
			if(press is PressInterface.PressSuperPerfected)
			{
				cmdPress.Parameters.Add(new SqlParameter("@prZoneAscendingBottom", (press as PressInterface.PressSuperPerfected).UseBottomZoneAscending()));
			}
			else
			{
				cmdPress.Parameters.Add(new SqlParameter("@prZoneAscendingBottom", System.DBNull.Value));
			}
			cmdPress.Parameters.Add(new SqlParameter("@prNumInkWells", press.GetInkUnits()));
			// @RetVal is added last, and StorePress reads it after execution.
			ATSIICore.DBDataSourceHelper.AddRetValParamToCommand(cmdPress);
		}
		#endregion
	}
}

using System;
using System.Data;
using System.Data.SqlClient;
using AlraLio.Utility;
using AlraLio.Utility.DB;

namespace ATSIICore.Profiling
{
	/// <summary>
	/// Provides an object for accessing current profiling options
	/// in the database.
	/// </summary>
	public class DBCurrentProfilingOptionsDataSource : IProfilingOptionsDataSource
	{
		/// <summary>
		/// Borrowed connection: this class neither opens nor closes it.
		/// </summary>
		protected System.Data.SqlClient.SqlConnection m_sqlConnection = null;


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="connection">
		/// A connection to the database. Caller must open
		/// connection before passing to this object. Caller is
		/// responsible for closing connection when done.
		/// </param>
		public DBCurrentProfilingOptionsDataSource(SqlConnection connection)
		{
			if(connection == null)
			{
				throw new ArgumentNullException("connection");
			}

			m_sqlConnection = connection;
			// The connection is checked once here; if it is later closed, the commands below fail
			// at execution time.
			if(m_sqlConnection.State != ConnectionState.Open)
			{
				throw new ArgumentException("A connection must be opened first before using the database.");
			}
		}

		/// <summary>
		/// Add a new profiling options item to the database. This should
		/// be called when the user sets the Advanced Profiling Options 
		/// for a job as well as the auto profiling options for groups of...
		/// </summary>
		/// <param name="trans">
		/// An open transaction object. Caller must open transaction before and commit after this method is called if needed. This class will never open or
		/// commit a transaction. This decision was made by the 
		/// object designer in order to allow the creation of transactions that
		/// span multiple db tables.
		/// </param>
		/// <param name="nProjectFID">
		/// The unique ID of the project the options belong to.
		/// </param>
		/// <param name="item">
		/// The ProfilingOptionsItem to add.
		/// </param>
		/// <returns>
		/// The ID of the added item. -1 if item was not added
		/// because item was invalid.
		/// </returns>
		public virtual int AddProfilingOptionsItem(SqlTransaction trans, int nProjectFID, ProfilingOptionsItem item)
		{
			// A null item is reported as -1 instead of throwing, so callers must check the
			// returned ID.
			if(item == null)
			{
				return -1;
			}

			// set up the command object
			System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
			cmd.Connection = m_sqlConnection;
			// A null transaction is allowed; the insert then commits on its own.
			cmd.Transaction = trans;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "sp_CurrentProfilingOptionsInsert";

			// set up the parameters
			DBProfilingTools.AddParam(cmd, "@poProjectFID",      nProjectFID);
			DBProfilingTools.AddParam(cmd, "@poBlackGenType",    item.m_byteBlackGenType);
			DBProfilingTools.AddParam(cmd, "@poBlackGcrAmount",  item.m_nBlackGenAmount);
			DBProfilingTools.AddParam(cmd, "@poBlackCurveType",  item.m_byteBlackCurveType);
			DBProfilingTools.AddParam(cmd, "@poBlackInkMax",     item.m_nBlackInkMax);
			DBProfilingTools.AddParam(cmd, "@poTotalInkMax",     item.m_nTotalInkMax);
			DBProfilingTools.AddParam(cmd, "@poRenderingIntent", item.m_byteRenderingIntent);
			DBProfilingTools.AddParam(cmd, "@poTableResolution", item.m_nTableResolution);
			// The new row's ID comes back through this output parameter, not as a result set.
			System.Data.SqlClient.SqlParameter parmNewID = cmd.CreateParameter();
			parmNewID.ParameterName = "@poID";
			parmNewID.SqlDbType = SqlDbType.Int;
			parmNewID.Direction = ParameterDirection.Output;
			cmd.Parameters.Add(parmNewID);

			// add the item
			cmd.ExecuteNonQuery();

			// get the id of the item
			return (int) parmNewID.Value;
		}
	
		/// <summary>
		/// Get current profiling options associated with a project.
		/// </summary>
		/// <param name="nProjectFID">
		/// The unique ID of the project the options belong to.
		/// </param>
		/// <returns>
		/// The ProfilingOptionsItem. If the project has no current
		/// profiling options, null is returned.
		/// </returns>
		public virtual ProfilingOptionsItem GetProfilingOptionsByProjectFID(int nProjectFID)
		{
			// Project options are returned only through output parameters, so the command runs as
			// a non-query and no reader is opened.
			ProfilingOptionsItem item = new ProfilingOptionsItem();

			// set up the command object
			System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
			cmd.Connection = m_sqlConnection;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "sp_CurrentProfilingOptionsSelectByID";
			System.Data.SqlClient.SqlParameter parmID = cmd.CreateParameter();
			parmID.ParameterName = "@id";
			parmID.SqlDbType = SqlDbType.Int;
			parmID.Value = nProjectFID;
			cmd.Parameters.Add(parmID);

			// set up the parameters
			System.Data.SqlClient.SqlParameter parmBlackGenType    = DBProfilingTools.AddOutByteParam(cmd, "@poBlackGenType");
			System.Data.SqlClient.SqlParameter parmBlackGcrAmount  = DBProfilingTools.AddOutIntParam (cmd, "@poBlackGcrAmount");
			System.Data.SqlClient.SqlParameter parmBlackCurveType  = DBProfilingTools.AddOutByteParam(cmd, "@poBlackCurveType");
			System.Data.SqlClient.SqlParameter parmBlackInkMax     = DBProfilingTools.AddOutIntParam (cmd, "@poBlackInkMax");
			System.Data.SqlClient.SqlParameter parmTotalInkMax     = DBProfilingTools.AddOutIntParam (cmd, "@poTotalInkMax");
			System.Data.SqlClient.SqlParameter parmRenderingIntent = DBProfilingTools.AddOutByteParam(cmd, "@poRenderingIntent");
			System.Data.SqlClient.SqlParameter parmTableResolution = DBProfilingTools.AddOutIntParam (cmd, "@poTableResolution");

			
			// get the item
			cmd.ExecuteNonQuery();

			// Only the curve type is checked for DBNull; it stands for whether a row exists at
			// all.
			if(parmBlackCurveType.Value == System.DBNull.Value)
			{
				// there is no profiling options item associated with the project
				// return null
				return null;
			}

			// The casts assume each output parameter holds exactly a byte or an int, with no
			// conversion. A null or mistyped value in any other column returns null instead of
			// throwing.
			try
			{
				// set the appropriate properties
				item.m_byteBlackCurveType  = (byte) parmBlackCurveType.Value;
				item.m_byteBlackGenType    = (byte) parmBlackGenType.Value;
				item.m_byteRenderingIntent = (byte) parmRenderingIntent.Value;
				item.m_nTableResolution    = (int)  parmTableResolution.Value;
				item.m_nBlackGenAmount     = (int)  parmBlackGcrAmount.Value;
				item.m_nBlackInkMax        = (int)  parmBlackInkMax.Value;
				item.m_nTotalInkMax        = (int)  parmTotalInkMax.Value;

				return item;
			}
			catch(Exception)
			{
				// bad data was found...
				return null;
			}
		}
	}
}

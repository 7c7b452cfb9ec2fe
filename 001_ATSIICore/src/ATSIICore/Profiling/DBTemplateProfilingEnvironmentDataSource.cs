/*
 * Stores and loads a project template's profiling environment settings through stored procedures
 * on one SqlConnection that must already be open. Insert and update map each
 * ProfilingEnvironmentItem property to a matching @pe parameter and run inside the caller's
 * transaction. The select reads the same values back through output parameters and writes them
 * straight into the item's internal fields. An orphan-removal procedure is also exposed; the
 * connection is neither opened nor closed here.
 */
namespace ATSIICore.Profiling
{
	using System;
	using System.Data;
	using System.Data.SqlClient;

	public class DBTemplateProfilingEnvironmentDataSource : IProfilingEnvironmentDataSource
	{
		/// <summary>
		/// Shared by every command; the public constructor requires it to be open, while the
		/// protected one leaves it null for subclasses to set.
		/// </summary>
		protected SqlConnection  m_sqlConnection = null;

		protected DBTemplateProfilingEnvironmentDataSource()
		{
		}

		public DBTemplateProfilingEnvironmentDataSource(SqlConnection connection)
		{
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}
			
			m_sqlConnection = connection;
			
			// Checked once at construction; a later close is not detected by the methods below.
			if (m_sqlConnection.State != System.Data.ConnectionState.Open)
			{
				throw new System.ArgumentException("A connection must be opened first before using the database.");
			}
		}

		public virtual int AddProfilingEnvironmentItem(System.Data.SqlClient.SqlTransaction trans,int nProjectFID, ProfilingEnvironmentItem item)
		{
			if(item == null)
				return -1;

			SqlCommand cmd = new SqlCommand();
			cmd.Connection = m_sqlConnection;
			// If a local transaction is pending on m_sqlConnection, this must be that transaction;
			// SqlClient rejects a command whose Transaction does not match.
			cmd.Transaction = trans;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "sp_TemplateProfilingEnvironmentInsert";

			DBProfilingTools.AddParam(cmd,"@peProjectFID",nProjectFID);
			DBProfilingTools.AddParam(cmd,"@peProfileFolderName",item.ProfileFolderName);
			DBProfilingTools.AddParam(cmd,"@peMeasuredDataFolderName",item.MeasuredDataFolderName);
			DBProfilingTools.AddParam(cmd,"@peProfileFileName",item.ProfileFileName);
			DBProfilingTools.AddParam(cmd,"@peProfileMeasuredFileName",item.ProfileMeasuredDataFileName);
			DBProfilingTools.AddParam(cmd,"@peFileFormat",item.FileFormat);
			DBProfilingTools.AddParam(cmd,"@peDensityRangeTolerance",item.DensityRangeTolerance);
			DBProfilingTools.AddParam(cmd,"@peDensityBtnDisabled",item.DensityBtnDisabled);
			DBProfilingTools.AddParam(cmd,"@peDensityRangeWarning",item.DensityRangeWarning);
			DBProfilingTools.AddParam(cmd,"@peDudMaxNum",item.DudMaxNumber);
			DBProfilingTools.AddParam(cmd,"@peDudFixReminder",item.DudFixReminder);
			DBProfilingTools.AddParam(cmd,"@peDudShowViewer",item.DudShowViewer);
			DBProfilingTools.AddParam(cmd,"@peSaveProfileFile",item.SaveProfileFile);
			DBProfilingTools.AddParam(cmd,"@peSaveProfileMeasuredData",item.SaveProfileMeasuredData);

			//OutputParam
			//peID - Profile Environment Primary ID
			SqlParameter paramID = cmd.CreateParameter();
			paramID.ParameterName = "@peID";
			paramID.SqlDbType = SqlDbType.Int;
			paramID.Direction = ParameterDirection.Output;
			cmd.Parameters.Add(paramID);

			cmd.ExecuteNonQuery();

			// Unboxing to int throws InvalidCastException if the procedure leaves @peID as DBNull.
			return (int) paramID.Value;
		}

		/// <summary>
		/// Transaction is not set, so SqlClient throws if a local transaction is still pending on
		/// this connection. Returns null when the procedure reports no profile file name, or when
		/// any output value does not unbox to the expected type.
		/// </summary>
		public virtual ProfilingEnvironmentItem GetProfilingEnvironmentByProjectFID(int nProjectFID)
		{
			ProfilingEnvironmentItem item = new ProfilingEnvironmentItem();

			SqlCommand cmd = new SqlCommand();
			cmd.Connection = m_sqlConnection;

			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "sp_TemplateProfilingEnvironmentSelectByID";
			
			//Input Parameter
			SqlParameter paramInputID = cmd.CreateParameter();
			paramInputID.ParameterName = "@id";
			paramInputID.SqlDbType = SqlDbType.Int;
			paramInputID.Value = nProjectFID;
			cmd.Parameters.Add(paramInputID);
			
			//OutputParam
			SqlParameter profileDirectory = DBProfilingTools.AddOutStringParam(cmd, "@peProfileFolderName");
			SqlParameter measuredDataDir = DBProfilingTools.AddOutStringParam(cmd, "@peMeasuredDataFolderName");
			SqlParameter profileFilename = DBProfilingTools.AddOutStringParam(cmd, "@peProfileFileName");
			SqlParameter profileMesDataFilename = DBProfilingTools.AddOutStringParam(cmd, "@peProfileMeasuredFileName");
			SqlParameter fileFormat = DBProfilingTools.AddOutByteParam(cmd, "@peFileFormat");
			SqlParameter densityRangeTolerance = DBProfilingTools.AddOutFloatParam(cmd, "@peDensityRangeTolerance");
			SqlParameter densityBtnDisabled = DBProfilingTools.AddOutByteParam(cmd, "@peDensityBtnDisabled");
			SqlParameter densityWarningEnable = DBProfilingTools.AddOutByteParam(cmd, "@peDensityRangeWarning");
			SqlParameter dudMaxNum = DBProfilingTools.AddOutIntParam(cmd, "@peDudMaxNum");
			SqlParameter dudFixReminder = DBProfilingTools.AddOutByteParam(cmd, "@peDudFixReminder");
			SqlParameter dudShowViewer = DBProfilingTools.AddOutByteParam(cmd, "@peDudShowViewer");
			SqlParameter saveProfileFile = DBProfilingTools.AddOutByteParam(cmd, "@peSaveProfileFile");
			SqlParameter saveProfileMeasuredData = DBProfilingTools.AddOutByteParam(cmd, "@peSaveProfileMeasuredData");

			cmd.ExecuteNonQuery();


			//Prepare for ProfilingEnvironmentItem
			//if no profile name for project specified
			if(profileFilename.Value == System.DBNull.Value) 
				return null;

			// The casts unbox exactly: a DBNull in any other column, or a value of another type
			// such as an int where a byte is expected, throws InvalidCastException and the method
			// returns null rather than a partly filled item.
			try
			{
				item.m_strProfileFileName = (string) profileFilename.Value;
				item.m_strMeasuredDataFileName = (string) profileMesDataFilename.Value;
				item.m_strProfileFolderName = (string) profileDirectory.Value;
				item.m_strMeasuredDataFolderName = (string) measuredDataDir.Value;
				item.m_byteFileFormat =  (byte) fileFormat.Value;
				item.m_byteDensityBtnDisabled = (byte) densityBtnDisabled.Value;
				item.m_dDensityRangeTolerance = (double) densityRangeTolerance.Value;
				item.m_byteDensityRangeWarning = (byte) densityWarningEnable.Value;
				item.m_byteDudFixReminder = (byte) dudFixReminder.Value;
				item.m_nDudMaxNumber = (int) dudMaxNum.Value;
				item.m_byteDudShowViewer = (byte) dudShowViewer.Value;
				item.m_byteSaveProfileFile = (byte) saveProfileFile.Value;
				item.m_byteSaveMeasuredData = (byte) saveProfileMeasuredData.Value;

			}
			catch(Exception)
			{
				return null;
			}

			return item;

		}


		public void UpdateProfilingEnvironmentItem(System.Data.SqlClient.SqlTransaction trans,int nProjectFID, ProfilingEnvironmentItem item)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = m_sqlConnection;
			cmd.Transaction = trans;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "sp_TemplateProfilingEnvironmentUpdate";

			DBProfilingTools.AddParam(cmd,"@peID",nProjectFID);
			DBProfilingTools.AddParam(cmd,"@peProfileFolderName",item.ProfileFolderName);
			DBProfilingTools.AddParam(cmd,"@peMeasuredDataFolderName",item.MeasuredDataFolderName);
			DBProfilingTools.AddParam(cmd,"@peProfileFileName",item.ProfileFileName);
			DBProfilingTools.AddParam(cmd,"@peProfileMeasuredFileName",item.ProfileMeasuredDataFileName);
			DBProfilingTools.AddParam(cmd,"@peFileFormat",item.FileFormat);
			DBProfilingTools.AddParam(cmd,"@peDensityRangeTolerance",item.DensityRangeTolerance);
			DBProfilingTools.AddParam(cmd,"@peDensityBtnDisabled",item.DensityBtnDisabled);
			DBProfilingTools.AddParam(cmd,"@peDensityRangeWarning",item.DensityRangeWarning);
			DBProfilingTools.AddParam(cmd,"@peDudMaxNum",item.DudMaxNumber);
			DBProfilingTools.AddParam(cmd,"@peDudFixReminder",item.DudFixReminder);
			DBProfilingTools.AddParam(cmd,"@peDudShowViewer",item.DudShowViewer);
			DBProfilingTools.AddParam(cmd,"@peSaveProfileFile",item.SaveProfileFile);
			DBProfilingTools.AddParam(cmd,"@peSaveProfileMeasuredData",item.SaveProfileMeasuredData);

			cmd.ExecuteNonQuery();
		}

		/// <summary>
		/// No transaction is set, so it fails if one is pending on this connection.
		/// </summary>
		public void RemoveProfilingEnvironmentOrphanItems()
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = m_sqlConnection;

			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "sp_TemplateProfilingEnvironmentRemoveOrphans";

			cmd.ExecuteNonQuery();
		}
	}
}

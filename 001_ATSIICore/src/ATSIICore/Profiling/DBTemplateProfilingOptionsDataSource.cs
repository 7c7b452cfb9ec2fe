/*
 * Stores and reads per-project profiling options through stored procedures on one open
 * SqlConnection supplied at construction. Insert and update take the caller's transaction and map
 * the seven raw fields of ProfilingOptionsItem to stored-procedure parameters. The select returns
 * those fields through output parameters and rebuilds an item, or returns null when none is found.
 * Insert and update send the same seven fields under the same parameter names, so a new option has
 * to be added to both and to the select's output list.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ATSIICore.Profiling
{
    public class DBTemplateProfilingOptionsDataSource : IProfilingOptionsDataSource
    {
        /// <summary>
        /// Left null by the protected constructor; a subclass using that constructor must set it
        /// before any method runs, since every command takes its connection from here.
        /// </summary>
        protected SqlConnection m_sqlConnection = null;

        protected DBTemplateProfilingOptionsDataSource()
        {
        }

        public DBTemplateProfilingOptionsDataSource(SqlConnection connection)
        {
            if (connection == null)
                throw new ArgumentNullException("connection");

            m_sqlConnection = connection;

            // Open state is checked only here; a connection closed later is not detected until a
            // command executes.
            if (m_sqlConnection.State != ConnectionState.Open)
                throw new ArgumentException("A connection must be opened first before using the database.");
        }

        #region IProfilingOptionsDataSource Members

        public virtual int AddProfilingOptionsItem(SqlTransaction trans, int nProjectFID, ProfilingOptionsItem item)
        {
            if (item == null)
                return -1;
            SqlCommand command = new SqlCommand();
            command.Connection = m_sqlConnection;
            command.Transaction = trans;
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "sp_TemplateProfilingOptionsInsert";

            // parameters
            DBProfilingTools.AddParam(command, "@poProjectFID", nProjectFID);
            // Raw fields are sent rather than the typed properties, so the stored codes are
            // exactly what the item holds, including codes the enum properties do not map.
            DBProfilingTools.AddParam(command, "@poBlackGenType", item.m_byteBlackGenType);
            DBProfilingTools.AddParam(command, "@poBlackGcrAmount", item.m_nBlackGenAmount);
            DBProfilingTools.AddParam(command, "@poBlackCurveType", item.m_byteBlackCurveType);
            DBProfilingTools.AddParam(command, "@poBlackInkMax", item.m_nBlackInkMax);
            DBProfilingTools.AddParam(command, "@poTotalInkMax", item.m_nTotalInkMax);
            DBProfilingTools.AddParam(command, "@poRenderingIntent", item.m_byteRenderingIntent);
            DBProfilingTools.AddParam(command, "@poTableResolution", item.m_nTableResolution);

            SqlParameter retPOID = command.CreateParameter();
            retPOID.ParameterName = "@poID";
            retPOID.SqlDbType = SqlDbType.Int;
            retPOID.Direction = ParameterDirection.Output;
            command.Parameters.Add(retPOID);

            command.ExecuteNonQuery();

            // The procedure must set @poID; a DBNull value here makes the cast throw
            // InvalidCastException.
            return (int)retPOID.Value;
        }


        /// <summary>
        /// Runs without a transaction, so it cannot be called while a local transaction is pending
        /// on this connection, because SqlClient would reject the command.
        /// </summary>
        public virtual ProfilingOptionsItem GetProfilingOptionsByProjectFID(int nProjectFID)
        {
            ProfilingOptionsItem retValue = new ProfilingOptionsItem();
            SqlCommand command = new SqlCommand();
            command.Connection = m_sqlConnection;
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "sp_TemplateProfilingOptionsSelectByID";

            SqlParameter id = command.CreateParameter();
            id.ParameterName = "@id";
            id.SqlDbType = SqlDbType.Int;
            id.Value = nProjectFID;
            command.Parameters.Add(id);

            // get the blackgen byte
            SqlParameter blackGenType = DBProfilingTools.AddOutByteParam(command, "@poBlackGenType");
            SqlParameter blackGenAmount = DBProfilingTools.AddOutIntParam(command, "@poBlackGcrAmount");
            SqlParameter blackCurveType = DBProfilingTools.AddOutByteParam(command, "@poBlackCurveType");
            SqlParameter blackInkMax = DBProfilingTools.AddOutIntParam(command, "@poBlackInkMax");
            SqlParameter totalInkMax = DBProfilingTools.AddOutIntParam(command, "@poTotalInkMax");
            SqlParameter renderingIntent = DBProfilingTools.AddOutByteParam(command, "@poRenderingIntent");
            SqlParameter tableResolution = DBProfilingTools.AddOutIntParam(command, "@poTableResolution");

            command.ExecuteNonQuery();

            // A DBNull black curve type is taken to mean no options row exists for the project,
            // and null is returned before any cast.
            if (blackCurveType.Value == System.DBNull.Value) // not existing
                return null;
            try
            {
                retValue.m_byteBlackCurveType = (byte)blackCurveType.Value;

                retValue.m_byteBlackGenType = (byte)blackGenType.Value;
                retValue.m_byteRenderingIntent = (byte)renderingIntent.Value;
                retValue.m_nTableResolution = (int)tableResolution.Value;
                retValue.m_nBlackGenAmount = (int)blackGenAmount.Value;
                retValue.m_nBlackInkMax = (int)blackInkMax.Value;
                retValue.m_nTotalInkMax = (int)totalInkMax.Value;
                return retValue;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public void UpdateProfilingOptionsItem(SqlTransaction trans, int nProjectFID, ProfilingOptionsItem item)
        {
            SqlCommand command = new SqlCommand();
            command.Connection = m_sqlConnection;
            command.Transaction = trans;
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "sp_TemplateProfilingOptionsUpdate";

            // parameters
            DBProfilingTools.AddParam(command, "@id", nProjectFID);
            DBProfilingTools.AddParam(command, "@poBlackGenType", item.m_byteBlackGenType);
            // BlackGenAmount and BlackInkMax are read through properties that return their fields
            // unchanged, so the values sent match what the insert would send.
            DBProfilingTools.AddParam(command, "@poBlackGcrAmount", item.BlackGenAmount);
            DBProfilingTools.AddParam(command, "@poBlackCurveType", item.m_byteBlackCurveType);
            DBProfilingTools.AddParam(command, "@poBlackInkMax", item.BlackInkMax);
            DBProfilingTools.AddParam(command, "@poTotalInkMax", item.m_nTotalInkMax);
            DBProfilingTools.AddParam(command, "@poRenderingIntent", item.m_byteRenderingIntent);
            DBProfilingTools.AddParam(command, "@poTableResolution", item.m_nTableResolution);

            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs with no parameters and outside any caller transaction; the stored procedure alone
        /// decides which rows count as orphans.
        /// </summary>
        public void RemoveProfilingOptionsOrphanItems()
        {
            SqlCommand command = new SqlCommand();
            command.Connection = m_sqlConnection;
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "sp_TemplateProfilingOptionsRemoveOrphans";

            command.ExecuteNonQuery();
        }

        #endregion
    }
}

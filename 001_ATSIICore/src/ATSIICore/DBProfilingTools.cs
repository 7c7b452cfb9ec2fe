using System.Data;
using System.Data.SqlClient;

namespace ATSIICore
{
    /// <summary>
    /// Helper methods for adding parameters to sql commands.
    /// </summary>
    public class DBProfilingTools
    {
        public DBProfilingTools()
        {
        }


        /// <summary>
        /// Adds parameter to a sql command
        /// </summary>
        /// <param name="cmd">Interface to sql command</param>
        /// <param name="name">Name of input</param>
        /// <param name="val">Value of input</param>
        public static void AddParam(SqlCommand cmd, string name, object val)
        {
            // The parameter's type is inferred from the value. A null val leaves the Value unset
            // rather than DBNull, so pass DBNull.Value to send a database NULL.
            SqlParameter prm = cmd.CreateParameter();
            prm.ParameterName = name;
            prm.Value = val;

            cmd.Parameters.Add(prm);
        }

        /// <summary>
        /// Adds an output byte parameter to a sql command
        /// </summary>
        /// <param name="cmd">Interface to query</param>
        /// <param name="name">Name of input</param>
        /// <returns>The added parameter</returns>
        public static SqlParameter AddOutByteParam(SqlCommand cmd, string name)
        {
            // Output parameters of a fixed type let the caller read the value through the returned
            // parameter after the command has executed.
            SqlParameter prm = new SqlParameter();
            prm.ParameterName = name;
            prm.Direction = ParameterDirection.Output;
            prm.SqlDbType = SqlDbType.TinyInt;

            cmd.Parameters.Add(prm);
            return prm;
        }

        /// <summary>
        /// Adds an output int parameter to a sql command
        /// </summary>
        /// <param name="cmd">Interface to query</param>
        /// <param name="name">Name of input</param>
        /// <returns>The added parameter</returns>
        public static SqlParameter AddOutIntParam(SqlCommand cmd, string name)
        {
            SqlParameter prm = new SqlParameter();
            prm.ParameterName = name;
            prm.Direction = ParameterDirection.Output;
            prm.SqlDbType = SqlDbType.Int;

            cmd.Parameters.Add(prm);
            return prm;
        }

        /// <summary>
        /// Adds an output string parameter to a sql command
        /// </summary>
        /// <param name="cmd">Interface to query</param>
        /// <param name="name">Name of input</param>
        /// <returns>The added parameter</returns>
        public static SqlParameter AddOutStringParam(SqlCommand cmd, string name)
        {
            SqlParameter prm = new SqlParameter();
            prm.ParameterName = name;
            prm.Direction = ParameterDirection.Output;
            prm.SqlDbType = SqlDbType.NVarChar;
            // Output strings need an explicit size; values longer than 256 characters come back
            // truncated.
            prm.Size = 256;
            cmd.Parameters.Add(prm);
            return prm;
        }

        /// <summary>
        /// Adds an output float parameter to a sql command
        /// </summary>
        /// <param name="cmd">Interface to query</param>
        /// <param name="name">Name of input</param>
        /// <returns>The added parameter</returns>
        public static SqlParameter AddOutFloatParam(SqlCommand cmd, string name)
        {
            SqlParameter prm = new SqlParameter();
            prm.ParameterName = name;
            prm.Direction = ParameterDirection.Output;
            prm.SqlDbType = SqlDbType.Float;

            cmd.Parameters.Add(prm);
            return prm;
        }

    }
}

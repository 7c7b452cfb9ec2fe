/*
 * Loads the target colors of one named color library from the database as an array of color key
 * and color data pairs. The single-argument GetFanDeck wraps the work in its own transaction on
 * the shared open connection, while the two-argument overload runs inside a caller's transaction.
 * Both go through the same stored procedure and row filter. The illuminant/observer, density
 * status and Capricorn flag fixed at construction are applied to every row's color data.
 */
using System;
using System.Collections;
using System.Text;
using System.Data.SqlClient;
using ColorBarEditor;
using ATSIICore.ColorLibrary;
using AlraLio.Collections;

namespace ATSIICore.ColorLookUp
{
    public class DBFanDeckDataSource : IDBFanDeckDataSource, IFanDeckDataSource
    {
        
        public ColorKeyColorDataItem[] GetFanDeck(string strLibraryName)
        {
            // The transaction is begun outside the try block, so a failure to begin it propagates
            // without any rollback attempt.
            SqlTransaction trans = _connection.BeginTransaction();
            ColorKeyColorDataItem[] bret;

            try
            {
                bret = GetFanDeck(strLibraryName, trans);
                trans.Commit();
            }

            catch
            {
                // Any failure, including one raised by Commit, rolls back, and the bare throw
                // rethrows it unchanged.
                trans.Rollback();
                throw;
            }

            return bret;
        }



        private readonly SqlConnection _connection = null;
        private readonly AlraLio.ColorEnumerations.EIllumObs _illumObs;
        private readonly AlraLio.ColorEnumerations.EDensityStatus _densityStatus;
        private readonly bool _isCapricorn;

        internal DBFanDeckDataSource(SqlConnection connection, AlraLio.ColorEnumerations.EIllumObs eIllumObs, AlraLio.ColorEnumerations.EDensityStatus eDensityStatus, bool isCapricorn)
        {
            if (connection == null)
                throw new ArgumentNullException("connection");
            if (connection.State != System.Data.ConnectionState.Open)
                throw new ArgumentException("A connection must be opened first before using the database.");
            _connection = connection;

            _illumObs = eIllumObs;
            _densityStatus = eDensityStatus;
            _isCapricorn = isCapricorn;
        }

        public ColorKeyColorDataItem[] GetFanDeck(string strLibraryName, SqlTransaction trans)
        {
            SqlDataReader reader = null;
            ArrayList retList = new ArrayList();

            try
            {
                // The command is enlisted in trans because SqlClient rejects a command without it
                // while a local transaction is pending on the connection.
                SqlCommand command = DBDataSourceHelper.CreateAndGetCommandInATransaction(_connection, "sp_TemplateColorDatasSelect", trans);
                command.Parameters.AddWithValue("@cogrName", strLibraryName);
                reader = command.ExecuteReader();
                int nameCol = reader.GetOrdinal("coName");
                int typeCol = reader.GetOrdinal("cotType"); // type 0 = targetcolor


                while (reader.Read())
                {
                    // Only rows whose cotType is 0 are kept and other types are read past, so a
                    // library with no such rows yields an empty array rather than null.
                    if (reader.GetInt32(typeCol) == 0)
                        retList.Add(new ColorKeyColorDataItem(
                        new ColorKey(reader.GetString(nameCol), strLibraryName),
                        ColorDataSourceUtility.ExtractColorData(reader, _illumObs,
                        _densityStatus, _isCapricorn)));
                }

            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return (ColorKeyColorDataItem[])retList.ToArray(typeof(ColorKeyColorDataItem));
        }

    }
}

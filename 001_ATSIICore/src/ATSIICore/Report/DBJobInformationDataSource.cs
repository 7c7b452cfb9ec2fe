/*
 * Reads the report summary of one job side from JobInformationView over an SQL connection that is
 * already open. ReadJobInformationRow runs a parameterized query keyed by job ID and front/back
 * side. It maps the first row's columns into a JobInformationRow together with its
 * DeltaEParameters. GetCalibrationStandard fills in the calibration space and falls back to a
 * legacy value when that column is NULL. The reader is closed even when mapping throws.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using AlraLio.ColorEnumerations;

namespace ATSIICore.Report
{
	public class DBJobInformationDataSource
	{
		private SqlConnection m_Connection;

		/// <summary>
		/// The connection must be non-null and already open; this class never opens or closes it.
		/// </summary>
		internal DBJobInformationDataSource(SqlConnection connection)
		{
			if(connection == null)
			{
				throw new ArgumentNullException("connection");
			}
			
			if(connection.State != ConnectionState.Open)
			{				
				throw  new ArgumentException("A connection must be opened first before using the database.");
			}

			m_Connection = connection;
		}

		/// <summary>
		/// Leaves the connection null, so only a subclass that overrides ReadJobInformationRow can
		/// use it.
		/// </summary>
		protected DBJobInformationDataSource()
		{
		}

		private string GetJobInformationSelectString()
		{
			return "SELECT pjName, jbName, jbIsPolarized, jbDateTime, pjDensityStatus, " +
			       "cbNameBottom, cbNameTop, prName, paperName, papergrName, pjDefaultDeltaECalc, " +
			       "pjLDeltaECMC, pjCDeltaECMC, pjKLDeltaECIE94, pjKCDeltaECIE94, " + 
			       "pjKLDeltaECIE2000, pjKCDeltaECIE2000, pjCalSpaceType FROM JobInformationView " +
			       "WHERE jbID = @jobID AND pssIsFront = @isFront";
		}

		/// <summary>
		/// Returns null when no row matches, and maps only the first matching row. Every column
		/// except cbNameTop and pjCalSpaceType is read without a NULL check, so a NULL in any of
		/// them throws from the reader or the cast.
		/// </summary>
		public virtual IJobInformationRow ReadJobInformationRow(int iJobID, bool bIsFront)
		{
			JobInformationRow jobInfoRow = null;
			
			SqlCommand command = new SqlCommand(GetJobInformationSelectString(), m_Connection);
			command.Parameters.AddWithValue("@jobID", iJobID);
			// The side flag is sent as 1 or 0 to match pssIsFront.
			command.Parameters.AddWithValue("@isFront", bIsFront ? 1 : 0);
			SqlDataReader reader = null;
			try
			{
				reader = command.ExecuteReader();
				if (reader.Read())
				{
					string cbNameTop = null;
					// A NULL top color bar name stays null rather than becoming a string.
					object getResult = reader.GetValue(reader.GetOrdinal("cbNameTop"));
					if (getResult != DBNull.Value)
					{
						cbNameTop = getResult.ToString();
					}

					bool jbIsPolarized = reader.GetBoolean(reader.GetOrdinal("jbIsPolarized"));
					jobInfoRow = new JobInformationRow(reader.GetString(reader.GetOrdinal("jbName")),
					                                   jbIsPolarized,
					                                   reader.GetString(reader.GetOrdinal("pjName")),
					                                   (DateTime) reader.GetValue(reader.GetOrdinal("jbDateTime")),
					                                   reader.GetString(reader.GetOrdinal("prName")),
					                                   (EDensityStatus)reader.GetInt32(reader.GetOrdinal("pjDensityStatus")),
					                                   cbNameTop, reader.GetString(reader.GetOrdinal("cbNameBottom")),
					                                   reader.GetString(reader.GetOrdinal("papergrName")),
					                                   reader.GetString(reader.GetOrdinal("paperName")),
					                                   bIsFront,
					                                   new DeltaEParameters(
					                                   	(EDeltaECalculation) reader.GetValue(
					                                   	reader.GetOrdinal("pjDefaultDeltaECalc")),
					                                   	(double) reader.GetValue(reader.GetOrdinal("pjLDeltaECMC")),
					                                   	(double) reader.GetValue(reader.GetOrdinal("pjCDeltaECMC")),
					                                   	(double) reader.GetValue(reader.GetOrdinal("pjKLDeltaECIE94")),
					                                   	(double) reader.GetValue(reader.GetOrdinal("pjKCDeltaECIE94")),
					                                   	(double) reader.GetValue(reader.GetOrdinal("pjKLDeltaECIE2000")),
					                                   	(double) reader.GetValue(reader.GetOrdinal("pjKCDeltaECIE2000"))
					                                   	),
					                                   GetCalibrationStandard(reader));
				}
			}
			finally
			{
				if (reader != null)
				{
					// Closing the reader lets the same connection run later commands.
					reader.Close();
				}
			}
			return jobInfoRow;
		}

		/// <summary>
		/// pjCalSpaceType is read as a byte and cast to ECalSpaceType; when the column is NULL the
		/// result is CalSpaceTypeUtility.GetLegacyCalSpace().
		/// </summary>
		private static ECalSpaceType GetCalibrationStandard(IDataRecord reader)
		{
			int position = reader.GetOrdinal("pjCalSpaceType");
			if (!reader.IsDBNull(position))
			{
				return (ECalSpaceType) reader.GetByte(position);
			}

			return CalSpaceTypeUtility.GetLegacyCalSpace();
		}
	}
}
